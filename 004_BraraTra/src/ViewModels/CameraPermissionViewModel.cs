/*
 * Shows a camera permission page and goes on to the QR reader once the permission is held.
 * Permission is checked both when Continue is tapped and every time the app resumes.
 */
using BraraTra.Services.ZXingPermissionService;
using BraraTra.ViewModels.Base;
using System.Windows.Input;
using Xamarin.Forms;

namespace BraraTra.ViewModels
{
    public class CameraPermissionViewModel: BaseViewModel
    {
        readonly IZXingPermissionService permissionService;

        public ICommand ContinueCommand { get; private set; }

        public CameraPermissionViewModel()
        {
            ContinueCommand = new Command(RequestPermissionAsync);
            permissionService = DependencyService.Get<IZXingPermissionService>();
        }

        /// <summary>
        /// The check on resume lets a permission granted outside the app lead straight to the
        /// reader. Without it, the page stays.
        /// </summary>
        public override async void OnResume()
        {
            if (await permissionService.HasPermission())
            {
                await App.NavigationService.NavigateToMainAsync<QrReaderViewModel>(new QrReaderViewModel());
            }
        }

        /// <summary>
        /// A refused request leaves the user here, and Continue can be tapped again.
        /// </summary>
        async void RequestPermissionAsync()
        {
            if(await permissionService.RequestPermission())
            {
                await App.NavigationService.NavigateToMainAsync<QrReaderViewModel>(new QrReaderViewModel());
            }
        }
    }
}
