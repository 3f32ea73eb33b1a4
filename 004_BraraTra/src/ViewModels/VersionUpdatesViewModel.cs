/*
 * Checks the app version against the server on initialization and decides what to show. No update
 * moves on to the navigation service's InitializeAsync. A minor or required update shows a message
 * and records the status. Failures reveal a try-again option. Skip continues only for a minor
 * update, so a required update leaves download as the way out. Try again reruns the check only
 * when a network connection exists.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using static ApiServerCommon.Consts.Settings;
using Melnevan.NetStandard.Communications.Models;
using Melnevan.NetStandard.Communications.Rest;
using BraraTra.ViewModels.Base;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BraraTra.ViewModels
{
    public class VersionUpdatesViewModel : BaseViewModel
    {
        string message = "";
        public string Message
        {
            set
            {
                message = value;
                RaisePropertyChanged(() => Message);
            }
            get
            {
                return message;
            }
        }

        AppUpd updateStaus;
        public AppUpd UpdateStaus
        {
            set
            {
                updateStaus = value;
                RaisePropertyChanged(() => UpdateStaus);
            }
            get
            {
                return updateStaus;
            }
        }

        bool tryAgainVisible;
        public bool TryAgainVisible
        {
            set
            {
                tryAgainVisible = value;
                RaisePropertyChanged(() => TryAgainVisible);
            }
            get
            {
                return tryAgainVisible;
            }
        }

        public ICommand SkipCommand { get; private set; }
        public ICommand DownloadCommand { get; private set; }
        public ICommand TryAgainCommand { get; private set; }
        public VersionUpdatesViewModel()
        {
            // Set in the constructor so the page shows loading before InitializeAsync starts the
            // first check.
            IsBusy = true;
            SkipCommand = new Command(SkipTapped);
            DownloadCommand = new Command(DownloadTapped);
            TryAgainCommand = new Command(TryAgainTapped);
        }

        public override async Task InitializeAsync(object navigationData)
        {
            await CheckForUpdates();
        }

        private async void TryAgainTapped()
        {
            if (Connectivity.NetworkAccess != NetworkAccess.None)
            {
                TryAgainVisible = false;
                await CheckForUpdates();
            }
            else
            {
                await App.NavigationService.DisplayAlert(Local.NetworkError, Local.CheckConnection, Local.Confirm);
            }
        }

        private async void DownloadTapped() => await Browser.OpenAsync(App.SettingsService.AppLink, BrowserLaunchMode.SystemPreferred);

        private async void SkipTapped()
        {
            // Skip does nothing for any status other than Minor, including before a check has
            // succeeded.
            if (UpdateStaus == AppUpd.Minor)
            {
                await App.NavigationService.InitializeAsync();
            }
        }

        private async Task CheckForUpdates()
        {
            IsBusy = true;
            try
            {
                AppPlatforms platform = GetPlatform();
                // The path holds the platform from GetPlatform and the version from settings; for
                // example, version 2.1 on Android requests appVer/{platform}/2.1 with the Android
                // value.
                CdRes<AppUpd> resAppUpd = await App.RestUtil.HttpGet<CdRes<AppUpd>>(
                 $"appVer/{platform}/{App.SettingsService.AppVersion}",
                 UseToken.Internal);

                // Any Id other than Success counts as a server failure: it shows the generic alert
                // with no connectivity check.
                if(resAppUpd.Id == (int)ApiBaseMessage.Success)
                {
                    // None continues straight on with no message; UpdateStaus is still set to None
                    // afterward.
                    if (resAppUpd.Data == AppUpd.None)
                    {
                        await App.NavigationService.InitializeAsync();
                    }
                    else if(resAppUpd.Data == AppUpd.Minor)
                    {
                        Message = Local.UpdatesFound;
                    }
                    else
                    {
                        Message = Local.RequiredUpdate;
                    }
                    UpdateStaus = resAppUpd.Data;
                }
                else
                {
                    TryAgainVisible = true;
                    await App.NavigationService.DisplayAlert(Local.ErrorOccurred, "", Local.Confirm);
                }
                // Cleared after both the success and the failure response. A thrown exception
                // clears it in the catch, which also shows try again before the alert.
                IsBusy = false;
            }
            catch
            {
                IsBusy = false;
                TryAgainVisible = true;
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

        /// <summary>
        /// Every platform other than Android, not only iOS, reports as IOS.
        /// </summary>
        public AppPlatforms GetPlatform()
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                return AppPlatforms.Android;
            }
            else
            {
                return AppPlatforms.IOS;
            }
        }
    }
}
