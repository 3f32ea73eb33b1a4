/*
 * Lists the menu languages a business offers and, when one is picked, loads that business's data
 * in the chosen language and opens the main tabbed screen. The constructor takes the language list
 * and logo from an AppBizLangs and keeps the table guid, which SelectLang later puts into the
 * getBiz request path. IsMainPage tells whether the list is the first screen after a scan or was
 * reopened from inside the app. Only in the second case does picking the language already in use
 * just close the modal.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using System.Windows.Input;
using BraraTra.ViewModels.Base;
using BraraTra.Models;
using Xamarin.Essentials;

namespace BraraTra.ViewModels
{
    public class MenuLangViewModel : BaseViewModel
    {
        List<MenuLang> langs;
        public List<MenuLang> Langs
        {
            get => langs;
            set
            {
                langs = value;
                RaisePropertyChanged(() => Langs);
            }
        }

        private string bizLogoUrl;

        public string BizLogoUrl
        {
            get => bizLogoUrl;
            set
            {
                bizLogoUrl = value;
                RaisePropertyChanged(() => BizLogoUrl);
            }
        }

        private bool isMainPage;

        public bool IsMainPage
        {
            get => isMainPage;
            set
            {
                isMainPage = value;
                RaisePropertyChanged(() => IsMainPage);
            }
        }
        public ICommand SelectLangCommand { get; private set; }

        string tableGuid;

        /// <summary>
        /// isMainPage defaults to true, which is how the QR reader creates this view model; pass
        /// false when it is shown as a modal, so that choosing the current language again only
        /// dismisses it.
        /// </summary>
        public MenuLangViewModel(AppBizLangs bizLangs, string tableGuid, bool isMainPage = true)
        {
            SelectLangCommand = new Command<int>(SelectLang);
            Langs = bizLangs.Langs;
            this.tableGuid = tableGuid;
            BizLogoUrl = bizLangs.LogoUrl;
            IsMainPage = isMainPage;
        }
        /// <summary>
        /// Bound through SelectLangCommand with the tapped language's Id. The language and business
        /// in the settings change only after the server returns business data, so a failed request
        /// leaves the previous ones in place.
        /// </summary>
        async void SelectLang(int id)
        {
            var selectedLang = Langs.FirstOrDefault(l => l.Id == id);
            if (!IsMainPage &&  selectedLang.Id == App.SettingsService.CurrentMenuLang?.Id)
            {
                await App.NavigationService.PopModalAsync();

                return;
            }
            IsBusy = true;
            try
            {
                var getRes = await App.RestUtil.HttpGet<Melnevan.NetStandard.Communications.Models.CdRes<AppBiz>>($"getBiz/{tableGuid}/{selectedLang.Id}");
                IsBusy = false;

                if (getRes?.Data != null &&  selectedLang != null)
                {
                    App.SettingsService.ChangeMenuLang(selectedLang);
                    App.SettingsService.ChangeBiz(getRes.Data);

                    MainTabbedViewModel vm = new MainTabbedViewModel();
                    await App.NavigationService.NavigateToMainAsync(vm);
                }
                else
                {
                    await App.NavigationService.DisplayAlert(Local.ErrorOccurred, "", Local.Confirm);
                }
            }
            catch
            {
                IsBusy = false;
                // Any exception is shown as a network error when the device has no network access
                // at that moment, and as a generic error otherwise.
                if (Connectivity.NetworkAccess == NetworkAccess.None)
                {
                    await App.NavigationService.DisplayAlert(Local.NetworkError, Local.CheckConnection, Local.Confirm);
                }
                else
                {
                    await App.NavigationService.DisplayAlert(Local.ErrorOccurred, "", Local.Confirm);
                }
            }
        }
    }
}
