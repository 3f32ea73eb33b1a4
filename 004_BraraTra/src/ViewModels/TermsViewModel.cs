/*
 * Runs the terms acceptance step. The toggle command flips TermsApproved. Confirm acts only while
 * TermsApproved is true: it saves the approval in local data, then calls NavigateToMainAsync with
 * the QR reader. If the ZXing permission service from DependencyService reports no camera
 * permission, it opens the camera permission page instead.
 */
using BraraTra.ViewModels.Base;
using System.Windows.Input;

using Xamarin.Forms;
using BraraTra.Services.ZXingPermissionService;

namespace BraraTra.ViewModels
{
    public class TermsViewModel : BaseViewModel
    {
        private bool termsApproved;
        private string termsUrl;
        private bool isMainPage;
        public bool TermsApproved
        {
            set
            {
                termsApproved = value;
                RaisePropertyChanged(() => TermsApproved);
            }
            get
            {
                return termsApproved;
            }
        }
        public string TermsUrl
        {
            set
            {
                termsUrl = value;
                RaisePropertyChanged(() => TermsUrl);
            }
            get
            {
                return termsUrl;
            }
        }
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

        public ICommand TermsCommand { get; private set; }
        public ICommand ConfirmCommand { get; private set; }

        /// <summary>
        /// Defaults to true; SettingsViewModel passes false when it opens terms from settings.
        /// </summary>
        public TermsViewModel(bool isMainPage = true)
        {
            TermsCommand = new Command(ToggleTermsApproval);
            ConfirmCommand = new Command(NavigateToQrViewAsync);
            IsMainPage = isMainPage;
        }

        /// <summary>
        /// Adds nothing to the base, which returns a completed task.
        /// </summary>
        public override System.Threading.Tasks.Task InitializeAsync(object navigationData)
        {
            return base.InitializeAsync(navigationData);
        }

        void ToggleTermsApproval() => TermsApproved = !TermsApproved;

        private async void NavigateToQrViewAsync()
        {
            if (TermsApproved)
            {
                // Stored under the key "TermsApproved" via nameof, so any reader of this value
                // must use the same key. Only true is ever written here, because this runs only
                // while approved.
                App.LocalDataService.Set(nameof(TermsApproved), TermsApproved);
                IZXingPermissionService zXingPermission = DependencyService.Get<IZXingPermissionService>();
                if (await zXingPermission.HasPermission())
                {
                    await App.NavigationService.NavigateToMainAsync<QrReaderViewModel>(new QrReaderViewModel());
                }
                else
                {
                    await App.NavigationService.NavigateToMainAsync<CameraPermissionViewModel>(new CameraPermissionViewModel());
                }
            }
        }
    }
}
