/*
 * Turns a scanned table QR code into a loaded menu. The last path segment of the code's text is
 * taken as a table guid, the business's languages are fetched with getLangs, and both are stored
 * in the settings. With exactly one language the business data is fetched at once and the main
 * tabbed screen opens; with more, MenuLangViewModel is shown so the user can pick one. IsScanning
 * also acts as a gate: it is cleared while a code is handled so further scan results are ignored,
 * and set again at the end whatever the outcome.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZXing;
using Xamarin.Forms;
using BraraTra.ViewModels.Base;
using Xamarin.Essentials;
using BraraTra.Models;

namespace BraraTra.ViewModels
{
    public class QrReaderViewModel : BaseViewModel
    {
        private bool isScanning;

        public bool IsScanning
        {
            get => isScanning;
            set
            {
                isScanning = value;
                RaisePropertyChanged(() => IsScanning);
            }
        }

        public ICommand ScanResultCommand { get; private set; }
        public QrReaderViewModel()
        {
            ScanResultCommand = new Command<Result>(QrScanned);
        }

        /// <summary>
        /// A code handed over through App.SchemeQrCode is processed as if it had been scanned, then
        /// cleared so it is used only once. QrScanned runs up to its first await before returning,
        /// so IsScanning is already false by the time the code is cleared.
        /// </summary>
        public override Task InitializeAsync(object navigationData)
        {
            IsScanning = true;
            if(!string.IsNullOrEmpty(App.SchemeQrCode))
            {
                QrScanned(new Result(App.SchemeQrCode,null,null,BarcodeFormat.QR_CODE));
                App.SchemeQrCode = null;
            }
            return base.InitializeAsync(navigationData);
        }

        public async void QrScanned(Result scanResult)
        {
            if (IsScanning)
            {
                IsScanning = false;
                IsBusy = true;
                // Example: the text "a/b/0123456789abcdef" gives the segment "0123456789abcdef",
                // which is 16 characters and passes the length check below. A segment of 15
                // characters or fewer, or null text, is reported as an invalid code.
                var guid = scanResult?.Text?.Split('/').LastOrDefault();
                try
                {
                    if (!string.IsNullOrEmpty(guid) && guid.Length > 15)
                    {
                        var getRes = await App.RestUtil.HttpGet<Melnevan.NetStandard.Communications.Models.CdRes<AppBizLangs>>($"getLangs/{guid}");
                        var resLangs = getRes?.Data;
                        if (resLangs != null && resLangs.Langs?.Count > 0)
                        {
                            App.SettingsService.BizLangs = resLangs;
                            App.SettingsService.CurrentTableGuid = guid;

                            MenuLang menuLang = null;
                            // Only a single-language business skips the picker; for any other
                            // count menuLang stays null.
                            if(resLangs.Langs.Count == 1)
                            {
                                menuLang = resLangs.Langs.First();
                            }

                            if (menuLang != null)
                            {
                                App.SettingsService.ChangeMenuLang(menuLang);
                                var getBizRes = await App.RestUtil.HttpGet<Melnevan.NetStandard.Communications.Models.CdRes<AppBiz>>($"getBiz/{guid}/{menuLang.Id}");

                                var resBiz = getBizRes?.Data;
                                // When the business data comes back null, no message is shown and
                                // scanning simply resumes.
                                if (resBiz != null)
                                {
                                    App.SettingsService.ChangeBiz(resBiz);

                                    MainTabbedViewModel vm = new MainTabbedViewModel();
                                    await App.NavigationService.NavigateToMainAsync(vm);
                                }
                            }
                            else
                            {
                                MenuLangViewModel vm = new MenuLangViewModel(resLangs,guid);
                                await App.NavigationService.NavigateToMainAsync(vm);
                            }
                        }
                        else
                        {
                            await App.NavigationService.DisplayAlert(Local.QrInvalid,"", Local.Confirm);
                        }
                    }
                    else
                    {
                        await App.NavigationService.DisplayAlert(Local.QrInvalid, "", Local.Confirm);
                    }
                }
                catch
                {
                    // Network failures are told apart from other errors by the device's current
                    // network access, not by the exception type.
                    if (Connectivity.NetworkAccess == NetworkAccess.None)
                    {
                        await App.NavigationService.DisplayAlert(Local.NetworkError, Local.CheckConnection, Local.Confirm);
                    }
                    else
                    {
                        await App.NavigationService.DisplayAlert(Local.ErrorOccurred, "", Local.Confirm);
                    }
                }
                IsBusy = false;
                IsScanning = true;
            }
        }


    }
}
