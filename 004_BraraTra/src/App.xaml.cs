/*
 * Holds the app's shared services in static fields and sets them up when the app is built.
 * Construction pads pages below the iOS status bar, starts version tracking, creates the REST
 * client from the stored base URL and token, and restores the saved language, falling back to
 * "en". On start the app opens the version-updates screen, and on resume it passes control to the
 * navigation service.
 */
using Xamarin.Forms;
using BraraTra.Services.LocalData;
using BraraTra.Services.Navigation;
using BraraTra.Services.StatusBar;
using System.Linq;
using BraraTra.ViewModels;
using BraraTra.Services.Settings;
using Melnevan.NetStandard.Communications.Rest;
using BraraTra.Models;

namespace BraraTra
{
    public partial class App : Xamarin.Forms.Application
    {
        #region Public attributes

        public static CdRestUtils RestUtil;

        public static NavigationService NavigationService = new NavigationService();

        public static SettingsService SettingsService = new SettingsService();

        public static LocalDataService LocalDataService = new LocalDataService();

        public static bool HasIncompatibleVersion = false;

        public static bool HasIncompatibleVersionShowned = false;

        public static string SchemeQrCode = null;

        #endregion

        public App()
        {
            if (Device.RuntimePlatform == "iOS")
            {
                // The status bar height becomes the top page padding, so content starts below the
                // bar.
                var statusBarHeight = DependencyService.Get<IStatusBar>().GetHeight();
                DynamicUi.PagePadding = new Thickness(0, statusBarHeight, 0, 0);
            }

            InitializeComponent();

            Xamarin.Essentials.VersionTracking.Track();

            RestUtil = new CdRestUtils(SettingsService.RestBaseUrl, SettingsService.Token, "apis/v1/", "token", true, false);

            var currentLangCode = LocalDataService.Get<string>("LangCode");
            if (!string.IsNullOrEmpty(currentLangCode))
            {
                // The code came from local storage, so it is not saved again. If no language
                // matches it, null is passed.
                SettingsService.ChangeLang(SettingsService.Langs.FirstOrDefault(l => l.Code == currentLangCode), saveLangCode: false);
            }
            else
            {
                SettingsService.ChangeLang(SettingsService.Langs.FirstOrDefault(l => l.Code == "en"), saveLangCode: false);
            }
        }

        protected async override void OnStart()
        {
            await NavigationService.NavigateToMainAsync(new VersionUpdatesViewModel(), null, false);

            base.OnResume();
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
            NavigationService.OnResume();
        }
    }
}
