/*
 * Backs the settings screen with seven commands. Two open links from settings in the system
 * browser. One shares the app link through the platform share sheet. Three navigate to the terms,
 * contact (as a modal) and app-language pages. The last asks for confirmation before calling
 * Rescan.
 */
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Essentials;

using BraraTra.ViewModels.Base;

namespace BraraTra.ViewModels
{
    public class SettingsViewModel : BaseViewModel
    {
        public ICommand LangCommand { get; private set; }
        public ICommand ScanCommand { get; private set; }
        public ICommand FeedbackCommand { get; private set; }
        public ICommand ShareCommand { get; private set; }
        public ICommand TermsCommand { get; private set; }
        public ICommand TapHereCommand { get; private set; }
        public ICommand PoweredByCommand { get; private set; }
        public SettingsViewModel()
        {
            LangCommand = new Command(LangTapped);
            ScanCommand = new Command(ScanTapped);
            FeedbackCommand = new Command(FeedbackTapped);
            ShareCommand = new Command(ShareTapped);
            TermsCommand = new Command(TermsTapped);
            TapHereCommand = new Command(TapHereTapped);
            PoweredByCommand = new Command(PoweredByTapped);
        }

        private async void PoweredByTapped() => await Browser.OpenAsync(App.SettingsService.MelnevanLink, BrowserLaunchMode.SystemPreferred);
        private async void TapHereTapped() => await Browser.OpenAsync(App.SettingsService.BusinessOwnerLink, BrowserLaunchMode.SystemPreferred);
        /// <summary>
        /// Passes false for TermsViewModel's isMainPage, whose default is true.
        /// </summary>
        private async void TermsTapped() => await App.NavigationService.NavigateToAsync<TermsViewModel>(new TermsViewModel(false));

        /// <summary>
        /// Title and Subject use the same localized string, and the text ends with the app link
        /// from settings.
        /// </summary>
        private async void ShareTapped() => await Share.RequestAsync(new ShareTextRequest { Title = Local.ShareTheApp, Text = $"{Local.ShareWithYou} {App.SettingsService.AppLink}", Subject = Local.ShareTheApp });

        private async void FeedbackTapped() => await App.NavigationService.NavigateToModalAsync<ContactViewModel>(new ContactViewModel());

        private async void ScanTapped()
        {
            // Rescan runs only when the alert returns true; any other answer leaves settings
            // untouched.
            var action = await App.NavigationService.DisplayAlert(Local.PayAttention, Local.ThisActionWillExit, Local.Yes, Local.No);
            if (action)
            {
                App.SettingsService.Rescan();
            }
        }

        private async void LangTapped() => await App.NavigationService.NavigateToAsync<AppLangViewModel>(new AppLangViewModel(false));
    }
}
