using System;
using System.IO;
using BraraTra;
using BraraTra.Models;
using BraraTra.ViewModels;
using BraraTra.Views;
using PhoneHost;
using Xamarin.Forms;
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
            host.WaitForPage<Page>();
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

        [Fact]
        public void ChoosingAnAppLanguageStoresAndAppliesIt()
        {
            using (var host = Launch())
            {
                var page = host.WaitForPage<AppLangView>();
                host.Run(() =>
                {
                    var vm = (AppLangViewModel)page.BindingContext;
                    vm.LangTappedCommand.Execute(1);
                    vm.SelectLangCommand.Execute(null);
                });
                var terms = host.WaitForPage<TermsView>();
                Assert.Equal("he", App.LocalDataService.Get<string>("LangCode"));
                Assert.Equal("he", Local.Culture.Name);
                Assert.Equal(FlowDirection.RightToLeft, host.Run(() => terms.FlowDirection));
            }
            App.SettingsService.ChangeLang(App.SettingsService.Langs[1], saveLangCode: false);
            using (var host = Launch())
            {
                Assert.Equal("he", Local.Culture.Name);
                Assert.Equal(FlowDirection.RightToLeft, DynamicUi.FlowDirection);
            }
        }

        public void Dispose()
        {
            server.Dispose();
            Directory.Delete(dataFolder, true);
        }
    }
}
