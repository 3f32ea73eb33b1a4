/*
 * Lets the user pick an app language from the settings service's list, then moves on to the next
 * screen. The constructor loads the list and preselects the current language through the same tap
 * handler, so after any tap at most one item is marked selected. On confirm, IsMainPage chooses
 * the flow. As the main page, it applies the language and goes on to the terms page, the QR reader
 * or the camera permission page. Otherwise it either pops back when nothing changed, or applies
 * the language and rebuilds the main tabbed page.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using BraraTra.Models;
using BraraTra.ViewModels.Base;
using Xamarin.Forms;

namespace BraraTra.ViewModels
{
    public class AppLangViewModel : BaseViewModel
    {
        List<Lang> langs;
        bool isMainPage;

        public bool IsMainPage
        {
            get { return isMainPage; }
            set
            {
                isMainPage = value;
                RaisePropertyChanged(() => IsMainPage);
            }
        }

        public List<Lang> Langs
        {
            get { return langs; }
            set
            {
                langs = value;
                RaisePropertyChanged(() => Langs);
            }
        }

        public ICommand LangTappedCommand { get; private set; }
        public ICommand SelectLangCommand { get; private set; }

        public AppLangViewModel(bool isMainPage = true)
        {
            LangTappedCommand = new Command<int>(LangTapped);
            SelectLangCommand = new Command(SelectLang);

            Langs = App.SettingsService.Langs;
            // CurrentAppLang is null when no language has been chosen yet; then no item is
            // preselected.
            if (App.SettingsService.CurrentAppLang != null)
            {
                LangTapped(App.SettingsService.CurrentAppLang.Id);
            }

            IsMainPage = isMainPage;
        }

        /// <summary>
        /// Clears every item before marking the match, which keeps at most one item selected. An id
        /// that matches no item leaves all of them unselected. With duplicate ids, only the first
        /// match is marked.
        /// </summary>
        void LangTapped(int id)
        {
            foreach (Lang l in Langs)
            {
                l.IsSelected = false;
            }

            Lang selectedLang = Langs.FirstOrDefault(l => l.Id == id);
            if (selectedLang != null)
            {
                selectedLang.IsSelected = true;
            }
        }

        async void SelectLang()
        {
            // This is null when no item is selected, and it is passed on to ChangeLang as is.
            Lang selectedLang = Langs.FirstOrDefault(l => l.IsSelected);

            if (IsMainPage)
            {
                App.SettingsService.ChangeLang(selectedLang, true);

                // The terms page comes first until the stored flag is true. After that, camera
                // permission decides between the QR reader and the page that asks for it.
                bool approved = App.LocalDataService.Get<bool>("TermsApproved");
                if (!approved)
                {
                    TermsViewModel vm = new TermsViewModel(true);
                    await App.NavigationService.NavigateToMainAsync<TermsViewModel>(vm);
                }
                else if (await DependencyService.Get<Services.ZXingPermissionService.IZXingPermissionService>().HasPermission())
                {
                    await App.NavigationService.NavigateToMainAsync<QrReaderViewModel>(new QrReaderViewModel());
                }
                else
                {
                    await App.NavigationService.NavigateToMainAsync<CameraPermissionViewModel>(new CameraPermissionViewModel());
                }
            }
            else
            {
                // Compares references, so only the same Lang instance held as CurrentAppLang
                // counts as unchanged; in that case the page just pops back and nothing is
                // re-applied.
                if (selectedLang == App.SettingsService.CurrentAppLang)
                {
                    await App.NavigationService.PopAsync();
                }
                else
                {
                    App.SettingsService.ChangeLang(selectedLang, true);

                    // A new main tabbed view model becomes the main page, so its pages are built
                    // again after the language change.
                    MainTabbedViewModel vm = new MainTabbedViewModel();
                    await App.NavigationService.NavigateToMainAsync<MainTabbedViewModel>(vm);
                }
            }
        }
    }
}
