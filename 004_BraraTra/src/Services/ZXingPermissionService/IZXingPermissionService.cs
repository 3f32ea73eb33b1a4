using System.Threading.Tasks;

namespace BraraTra.Services.ZXingPermissionService
{
    /// <summary>The camera permission the scanner needs; each platform registers its own with DependencyService.</summary>
    public interface IZXingPermissionService
    {
        Task<bool> HasPermission();

        Task<bool> RequestPermission();
    }
}
