/*
 * Lists the menu languages for a table and loads the menu in the chosen language. InitializeAsync
 * reads the table guid and main-page flag from a navigation dictionary. It takes languages and
 * logo from the settings cache, or fetches them with getLangs when the cache is null. A language
 * tap fetches the business for that table and language with getBiz. When the business has
 * categories, the choice and the business are stored in settings and the menu opens through
 * NavigateToMainAsync. Request failures show a network alert or a generic alert, chosen by current
 * connectivity.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Melnevan.NetStandard.Communications.Models;
using Melnevan.NetStandard.Communications.Rest;
using BraraTra.Models;
using BraraTra.ViewModels.Base;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BraraTra.ViewModels.Kiosk
{
    public class KMenuLangsViewModel : BaseViewModel
    {
        private List<MenuLang> langs;
        public List<MenuLang> Langs
        {
            set
            {
                langs = value;
                RaisePropertyChanged(() => Langs);
            }
            get
            {
                return langs;
            }
        }

        private string bizLogoUrl;
        public string BizLogoUrl
        {
            set
            {
                bizLogoUrl = value;
                RaisePropertyChanged(() => BizLogoUrl);
            }
            get
            {
                return bizLogoUrl;
            }
        }

        private bool isMainPage;
        public bool IsMainPage
        {
            set
            {
                isMainPage = value;
                RaisePropertyChanged(() => IsMainPage);
            }
            get
            {
                return isMainPage;
            }
        }

        public ICommand SelectLangCommand { get; private set; }
        public KMenuLangsViewModel()
        {
            SelectLangCommand = new Command<int>(SelectLang);
        }

        /// <summary>
        /// Set only in InitializeAsync and used by SelectLang to build the getBiz path, so
        /// initialization must come first.
        /// </summary>
        string tableGuid;
        public override async Task InitializeAsync(object navigationData)
        {
            if (navigationData is Dictionary<string, object> cData)
            {
                // Both keys are required and sit outside the try block, so a missing key or a
                // non-bool IsMainPage throws to the caller.
                tableGuid = cData["TableGuid"].ToString();
                IsMainPage = (bool)cData["IsMainPage"];

                try
                {
                    AppBizLangs appBizLangs = null;
                    // A cached language set skips the request and the busy indicator.
                    if (App.SettingsService.BizLangs != null)
                    {
                        appBizLangs = App.SettingsService.BizLangs;
                    }
                    else
                    {
                        IsBusy = true;
                        // A null Data in the response leaves Langs and BizLogoUrl as they were.
                        appBizLangs = (await App.RestUtil.HttpGet<CdRes<AppBizLangs>>($"getLangs/{tableGuid}", UseToken.Internal)).Data;
                        IsBusy = false;
                    }
                    if (appBizLangs != null)
                    {
                        Langs = appBizLangs.Langs;
                        BizLogoUrl = appBizLangs.LogoUrl;
                    }
                }
                catch
                {
                    // On a failed request the list stays empty; busy is cleared and an alert tells
                    // why, as on a failed pick.
                    IsBusy = false;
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

        private async void SelectLang(int id)
        {
            var selectedLang = Langs.FirstOrDefault(l => l.Id == id);
            // Off the main page, picking the language already in settings just closes the modal
            // with no request. On the main page the same pick still reloads the business.
            if (!IsMainPage && selectedLang.Id == App.SettingsService.CurrentMenuLang?.Id)
            {
                await App.NavigationService.PopModalAsync();
                return;
            }
            try
            {
                IsBusy = true;
                var biz = (await App.RestUtil.HttpGet<CdRes<AppBiz>>($"getBiz/{tableGuid}/{selectedLang.Id}", UseToken.Internal))?.Data;
                IsBusy = false;
                if (biz != null && selectedLang != null)
                {
                    // A business whose Cats is null or empty falls through to the generic alert
                    // below, like a failed response.
                    if (biz.Cats?.Count > 0)
                    {
                        // Settings change only after a usable business arrives, so a failed pick
                        // keeps the previous language and business.
                        App.SettingsService.ChangeMenuLang(selectedLang);
                        App.SettingsService.ChangeBiz(biz);
                        // With one category, the category list is skipped and its items open with
                        // back disabled. With two or more, the category list opens instead.
                        if (biz.Cats.Count == 1)
                        {
                            var cData = new Dictionary<string, object>();
                            cData[nameof(KItemsViewModel.Items)] = biz.Cats.First().Items;
                            cData[nameof(KItemsViewModel.IsBackAllowed)] = false;
                            cData[nameof(KItemsViewModel.CatImgUrl)] = biz.Cats.First().ImgUrl;
                            await App.NavigationService.NavigateToMainAsync<KItemsViewModel>(new KItemsViewModel(), cData, true, Local.Menu);
                        }
                        else
                        {
                            await App.NavigationService.NavigateToMainAsync<KCatsViewModel>(new KCatsViewModel(biz.Cats, false), null, true, Local.Menu);
                        }
                        return;
                    }
                }
                await App.NavigationService.DisplayAlert(Local.ErrorOccurred, "", Local.Confirm);
            }
            catch
            {
                IsBusy = false;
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
