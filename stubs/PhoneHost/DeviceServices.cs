// Stand-ins for the platform services the phone app looks up with DependencyService: the status
// bar (no bar here: height 0, no colour) and the camera permission (through the Xamarin.Essentials
// stand-in's Permissions, whose camera state and question the host sets).
using System.Threading.Tasks;
using BraraTra.Services.StatusBar;
using BraraTra.Services.ZXingPermissionService;
using Xamarin.Essentials;

namespace PhoneHost
{
    public class StatusBar : IStatusBar
    {
        public double GetHeight() => 0;

        public void SetColor(string hex) { }
    }

    public class CameraPermission : IZXingPermissionService
    {
        public async Task<bool> HasPermission() =>
            await Permissions.CheckStatusAsync<Permissions.Camera>() == PermissionStatus.Granted;

        public async Task<bool> RequestPermission() =>
            await Permissions.RequestAsync<Permissions.Camera>() == PermissionStatus.Granted;
    }
}
