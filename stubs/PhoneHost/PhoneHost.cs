// The phone app's host off the phone: sets the platform stand-in, registers the platform services,
// points the app's REST base address at a server, creates App and starts it on its own main thread,
// makes the pages it shows appear (as a platform's renderers would) and records them. Tests and
// Program.cs drive the app through it: the page shown, the page stack, a QR code for the scanner,
// the answer to an alert.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using BraraTra;
using BraraTra.Services.StatusBar;
using BraraTra.Services.ZXingPermissionService;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ZXing.Net.Mobile.Forms;

namespace PhoneHost
{
    public class Host : IDisposable
    {
        readonly MainThread mainThread = new MainThread();
        readonly BlockingCollection<AlertArguments> alerts = new BlockingCollection<AlertArguments>();
        readonly List<string> pagesShown = new List<string>();

        public App App { get; private set; }

        public StatusBar StatusBar { get; } = new StatusBar();

        /// <summary>Each page shown, by type name, in order.</summary>
        public IReadOnlyList<string> PagesShown { get { lock (pagesShown) return pagesShown.ToList(); } }

        /// <summary>Told of each page shown, each alert and each address or text handed to the system.</summary>
        public event Action<string> Report;

        /// <summary>
        /// Starts the app against the REST server at restBaseUrl ("http://127.0.0.1:5080/"), keeping
        /// its preferences in dataFolder, on runtimePlatform ("Android" or "iOS"), with the camera
        /// allowed or not yet.
        /// </summary>
        public static Host Start(string restBaseUrl, string dataFolder, bool cameraAllowed = true,
            string runtimePlatform = "Android", Action<string> report = null)
        {
            var host = new Host();
            host.Report += report;
            host.mainThread.Failed += e => host.Tell($"error {e}");
            Xamarin.Essentials.VersionTracking.CurrentVersion = typeof(App).Assembly.GetName().Version.ToString(3);
            Xamarin.Essentials.Preferences.FilePath = Path.Combine(dataFolder, "preferences.json");
            Xamarin.Essentials.Permissions.Camera.Device.Status =
                cameraAllowed ? Xamarin.Essentials.PermissionStatus.Granted : Xamarin.Essentials.PermissionStatus.Unknown;
            host.mainThread.Invoke(() => host.Launch(restBaseUrl, runtimePlatform, dataFolder));
            return host;
        }

        void Launch(string restBaseUrl, string runtimePlatform, string dataFolder)
        {
            var platform = new PlatformServices(mainThread, runtimePlatform, dataFolder);
            platform.UriOpened += uri => Tell($"open {uri}");
            Device.PlatformServices = platform;
            Device.Info = new ScreenInfo();
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResources());
            DependencyService.RegisterSingleton<IStatusBar>(StatusBar);
            DependencyService.RegisterSingleton<IZXingPermissionService>(new CameraPermission());
            Xamarin.Essentials.Browser.Opened += BrowserOpened;
            Xamarin.Essentials.Share.Requested += ShareRequested;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) =>
            {
                Tell($"alert {alert.Title}: {alert.Message} [{alert.Accept}/{alert.Cancel}]");
                alerts.Add(alert);
            });

            App.SettingsService.RestBaseUrl = restBaseUrl;
            App = new App();
            App.PageAppearing += (s, page) =>
            {
                page.IsPlatformEnabled = true;
                if (!(page is IPageContainer<Page>))
                {
                    lock (pagesShown) pagesShown.Add(page.GetType().Name);
                    Tell($"page {page.GetType().Name}");
                }
            };
            App.PropertyChanging += (s, e) => { if (e.PropertyName == nameof(Application.MainPage)) App.MainPage?.SendDisappearing(); };
            App.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(Application.MainPage)) Show(App.MainPage); };
            App.ModalPushed += (s, e) => Show(e.Modal);
            App.ModalPopped += (s, e) => e.Modal.SendDisappearing();
            App.SendStart();
        }

        void BrowserOpened(Uri uri) => Tell($"browser {uri}");

        void ShareRequested(Xamarin.Essentials.ShareTextRequest request) => Tell($"share {request.Text}");

        void Show(Page page)
        {
            if (page == null) return;
            Watch(page);
            page.IsPlatformEnabled = true;
            page.SendAppearing();
        }

        readonly HashSet<Page> watched = new HashSet<Page>();

        /// <summary>Makes the page on top of a navigation stack or a tab appear when it changes.</summary>
        void Watch(Page page)
        {
            if (!watched.Add(page)) return;
            if (page is NavigationPage navigation)
            {
                navigation.Pushed += (s, e) => { navigation.Navigation.NavigationStack.Reverse().Skip(1).FirstOrDefault()?.SendDisappearing(); Show(e.Page); };
                navigation.Popped += (s, e) => { e.Page.SendDisappearing(); Show(navigation.CurrentPage); };
                navigation.PoppedToRoot += (s, e) => Show(navigation.CurrentPage);
            }
            else if (page is TabbedPage tabs)
            {
                tabs.CurrentPageChanged += (s, e) => { foreach (var tab in tabs.Children) if (tab != tabs.CurrentPage) tab.SendDisappearing(); Show(tabs.CurrentPage); };
                foreach (var tab in tabs.Children) Watch(tab);
            }
        }

        void Tell(string line) => Report?.Invoke(line);

        /// <summary>Runs f on the app's main thread (all reading or changing of the UI goes through here).</summary>
        public T Run<T>(Func<T> f) => mainThread.Invoke(f);

        public void Run(Action a) => mainThread.Invoke(a);

        /// <summary>The page on screen: the top modal page, else the page on top of the main page's current tab or stack.</summary>
        public Page CurrentPage => Run(() => PageStack().LastOrDefault());

        /// <summary>The pages from the main page up: the current tab's stack, then the modal pages.</summary>
        public IReadOnlyList<Page> Pages => Run(() => PageStack());

        List<Page> PageStack()
        {
            var stack = new List<Page>();
            var main = App.MainPage;
            if (main is TabbedPage tabs) main = tabs.CurrentPage;
            if (main is NavigationPage navigation) stack.AddRange(navigation.Navigation.NavigationStack);
            else if (main != null) stack.Add(main);
            stack.AddRange(App.MainPage?.Navigation.ModalStack ?? Enumerable.Empty<Page>());
            return stack;
        }

        /// <summary>Waits until the page on screen is a TPage and returns it.</summary>
        public TPage WaitForPage<TPage>(int timeoutMs = 10000) where TPage : Page
        {
            TPage page = null;
            WaitUntil(() => (page = CurrentPage as TPage) != null, timeoutMs, $"page {typeof(TPage).Name} (shown: {string.Join(", ", PagesShown)})");
            return page;
        }

        public static void WaitUntil(Func<bool> condition, int timeoutMs, string what)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.UtcNow > end) throw new TimeoutException($"Timed out waiting for {what}");
                Thread.Sleep(20);
            }
        }

        /// <summary>Hands a code read by the camera to the scanner of the page on screen.</summary>
        public void Scan(string text) => Run(() =>
        {
            var scanner = Tree(CurrentPage).OfType<ZXingScannerView>().FirstOrDefault()
                ?? throw new InvalidOperationException("No scanner on the page shown");
            scanner.RaiseScanResult(new ZXing.Result(text, null, null, ZXing.BarcodeFormat.QR_CODE));
        });

        static IEnumerable<Element> Tree(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Tree));

        /// <summary>Waits for the next alert, answers it (accept or cancel) and returns it.</summary>
        public AlertArguments AnswerAlert(bool accept, int timeoutMs = 10000)
        {
            if (!alerts.TryTake(out var alert, timeoutMs)) throw new TimeoutException("Timed out waiting for an alert");
            Run(() => alert.SetResult(accept));
            return alert;
        }

        /// <summary>Taps a tab of the main page; tapping the selected one again tells the page so (TabReselcted).</summary>
        public void TapTab(int index) => Run(() =>
        {
            var tabs = (TabbedPage)App.MainPage;
            if (tabs.CurrentPage == tabs.Children[index]) (tabs as BraraTra.Renderers.CustomTabbedPage)?.OnTabReselected();
            else tabs.CurrentPage = tabs.Children[index];
        });

        /// <summary>The app comes back to the foreground.</summary>
        public void Resume() => Run(() => App.SendResume());

        public void Dispose()
        {
            Run(() => MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName));
            Xamarin.Essentials.Browser.Opened -= BrowserOpened;
            Xamarin.Essentials.Share.Requested -= ShareRequested;
            mainThread.Stop();
        }
    }
}
