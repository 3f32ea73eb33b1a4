using System;
using System.IO;
using BraraTra;
using BraraTra.Views;
using PhoneHost;
using Xunit;

namespace BraraTraApp.Tests
{
    public class StartTests : IDisposable
    {
        readonly VersionServer server = new VersionServer();
        readonly string dataFolder = Path.Combine(Path.GetTempPath(), "BraraTraApp.Tests", Guid.NewGuid().ToString());

        Host Launch(bool cameraAllowed = true)
        {
            var host = Host.Start(server.BaseUrl, dataFolder, cameraAllowed);
            host.WaitForPage<Xamarin.Forms.Page>();
            return host;
        }

        [Fact]
        public void StartsWithVersionCheckThenFirstRealPage()
        {
            using (var host = Launch())
            {
                host.WaitForPage<AppLangView>();
                Assert.Equal(new[] { "VersionUpdatesView", "AppLangView" }, host.PagesShown);
            }
            using (var host = Launch())
            {
                host.WaitForPage<TermsView>();
            }
            App.LocalDataService.Set("TermsApproved", true);
            using (var host = Launch(cameraAllowed: false))
            {
                host.WaitForPage<CameraPermissionView>();
            }
            using (var host = Launch(cameraAllowed: true))
            {
                host.WaitForPage<QrReaderView>();
            }
        }

        public void Dispose()
        {
            server.Dispose();
            Directory.Delete(dataFolder, true);
        }
    }
}
