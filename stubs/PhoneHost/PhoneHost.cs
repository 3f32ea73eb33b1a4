// The phone app's host off the phone: sets the platform stand-in, registers the platform services,
// points the app's REST base address at a server, creates App and starts it on its own main thread,
// makes the pages it shows appear and go (as a platform's renderers would) and records them. Tests
// and Program.cs drive the app through it: the page shown and its text, taps and typing, a QR code
// for the scanner, the answer to an alert or to the system's camera question.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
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
        /// Starts the app on Android against the REST server at restBaseUrl ("http://127.0.0.1:5080/"),
        /// keeping its preferences in dataFolder, with the camera not yet allowed (as a new install)
        /// or allowed.
        /// </summary>
        public static Host Start(string restBaseUrl, string dataFolder, bool cameraAllowed = false, Action<string> report = null)
        {
            var host = new Host();
            host.Report += report;
            host.mainThread.Failed += e => host.Tell($"error {e}");
            Xamarin.Essentials.VersionTracking.CurrentVersion = typeof(App).Assembly.GetName().Version.ToString(3);
            Xamarin.Essentials.Preferences.FilePath = Path.Combine(dataFolder, "preferences.json");
            Xamarin.Essentials.Permissions.Camera.Device.Status =
                cameraAllowed ? Xamarin.Essentials.PermissionStatus.Granted : Xamarin.Essentials.PermissionStatus.Unknown;
            Xamarin.Essentials.Permissions.Camera.Device.Ask = host.AskForTheCamera;
            host.mainThread.Invoke(() => host.Launch(restBaseUrl, dataFolder));
            return host;
        }

        void Launch(string restBaseUrl, string dataFolder)
        {
            var platform = new PlatformServices(mainThread, dataFolder);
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
            App.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(Application.MainPage)) NewMainPage(); };
            App.ModalPushed += (s, e) => { (Modals.Reverse().Skip(1).FirstOrDefault() ?? App.MainPage).SendDisappearing(); Show(e.Modal); };
            App.ModalPopped += (s, e) => { e.Modal.SendDisappearing(); if (!closingModals) Show(Modals.LastOrDefault() ?? App.MainPage); };
            App.SendStart();
        }

        bool closingModals;

        /// <summary>As on Android, a new main page replaces all that was shown, popup (modal) pages included.</summary>
        void NewMainPage()
        {
            closingModals = true;
            while (Modals.Any()) App.MainPage.Navigation.PopModalAsync(false);
            closingModals = false;
            Show(App.MainPage);
        }

        /// <summary>The system's question when the app asks for the camera; yes or no (AnswerAlert) answers it.</summary>
        async Task<Xamarin.Essentials.PermissionStatus> AskForTheCamera()
        {
            var question = new AlertArguments($"Allow {typeof(App).Assembly.GetName().Name} to take pictures and record video?", null, "While using the app", "Don't allow");
            Tell($"alert {question.Title} [{question.Accept}/{question.Cancel}]");
            alerts.Add(question);
            return await question.Result.Task ? Xamarin.Essentials.PermissionStatus.Granted : Xamarin.Essentials.PermissionStatus.Denied;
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

        IReadOnlyList<Page> Modals => App.MainPage?.Navigation.ModalStack ?? new Page[0];

        /// <summary>The page on screen: the top modal page, else the page on top of the main page's current tab or stack.</summary>
        public Page CurrentPage => Run(() =>
        {
            var page = Modals.LastOrDefault() ?? App.MainPage;
            if (page is TabbedPage tabs) page = tabs.CurrentPage;
            return page is NavigationPage navigation ? navigation.CurrentPage : page;
        });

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

        /// <summary>Waits for the next alert (or the system's question), answers it (accept or cancel) and returns it.</summary>
        public AlertArguments AnswerAlert(bool accept, int timeoutMs = 10000)
        {
            if (!alerts.TryTake(out var alert, timeoutMs)) throw new TimeoutException("No alert was shown");
            Run(() => alert.SetResult(accept));
            return alert;
        }

        /// <summary>Waits until the app has done what it was doing (the main thread has been idle a moment).</summary>
        public void WaitIdle() => mainThread.WaitIdle(200, 5000);

        readonly List<Element> targets = new List<Element>();
        Page targetsPage;

        /// <summary>
        /// The page on screen as text, in one walk: the visible texts of its labels, buttons, text
        /// fields ([text]) and list items (made from their templates, as a renderer would; a list
        /// row can be tapped, a collection's item through what it holds), the top
        /// bar and the tabs included, a row's texts on one line, icons by their resource name, the
        /// address of an image in what can be tapped, a web view's HTML text without its tags, the
        /// picked language's dot as (o), and an open alert last; "right to left" on the page line
        /// under that direction. A number [n] stands before each thing Tap or Type can reach.
        /// </summary>
        public string Screen() => Run(() =>
        {
            var page = CurrentPage;
            targets.Clear();
            targetsPage = page;
            var lines = new List<StringBuilder>();
            if (page != null) Walk(page, null, false, false, lines);
            if (App.MainPage is TabbedPage tabs && !Modals.Any())
            {
                lines.Add(new StringBuilder(string.Concat(tabs.Children.Select(tab =>
                    $" [{Number(tab)}] {(tab == tabs.CurrentPage ? "*" : "")}{tab.Title}"))));
            }
            foreach (var alert in alerts.ToArray())
            {
                lines.Add(new StringBuilder($"alert {alert.Title} {alert.Message}" +
                    (alert.Accept == null ? $" [yes] {alert.Cancel}" : $" [yes] {alert.Accept} [no] {alert.Cancel}")));
            }
            var direction = page?.FlowDirection == FlowDirection.RightToLeft ? " right to left" : "";
            return $"page {page?.GetType().Name}{direction}\n" + string.Concat(lines.Select(l => l.ToString().Trim()).Where(l => l != "").Select(l => $"  {l}\n"));
        });

        int Number(Element target)
        {
            targets.Add(target);
            return targets.Count;
        }

        void Walk(Element element, StringBuilder line, bool inTarget, bool listItem, List<StringBuilder> lines)
        {
            if (element is VisualElement visual && !visual.IsVisible) return;
            bool target = listItem || element is Button || element is InputView
                || element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
            inTarget |= target;
            if (line == null && (target || element is StackLayout { Orientation: StackOrientation.Horizontal }))
            {
                lines.Add(line = new StringBuilder());
            }
            if (target) line.Append($" [{Number(element)}]");
            var text = element switch
            {
                Label label => label.FormattedText?.ToString() ?? label.Text,
                Button button => Icon(button.Text),
                InputView input => $"[{input.Text}]",
                WebView { Source: HtmlWebViewSource html } => Regex.Replace(Regex.Replace(html.Html, "<[^>]*>", " "), @"\s+", " "),
                Frame { Content: null, Parent: Frame } => "(o)",
                Image { Source: FontImageSource font } => Icon(font.Glyph),
                Image image when inTarget => image.Source switch
                {
                    UriImageSource uri => $"image {uri.Uri}",
                    FileImageSource file => $"image {file.File}",
                    _ => "image"
                },
                _ => null
            };
            if (!string.IsNullOrEmpty(text))
            {
                if (line == null) lines.Add(new StringBuilder(text));
                else line.Append(' ').Append(text);
            }
            if (element is ListView list)
            {
                var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                if (list.HeaderElement != null) Walk(list.HeaderElement, line, inTarget, false, lines);
                for (int i = 0; i < cells.Count; i++) Walk(((ViewCell)cells[i]).View, line, inTarget, true, lines);
            }
            else if (element is ItemsView items)
            {
                foreach (var item in items.ItemsSource ?? new object[0])
                {
                    var content = (View)items.ItemTemplate.CreateContent();
                    content.BindingContext = item;
                    Walk(content, line, inTarget, false, lines);
                }
            }
            else
            {
                foreach (var child in ((IElementController)element).LogicalChildren) Walk(child, line, inTarget, false, lines);
            }
        }

        /// <summary>An icon glyph by the name of the app resource that holds it ("(earth)"); other text as it is.</summary>
        string Icon(string text) =>
            text?.Length == 1 && text[0] >= '\uE000' && text[0] <= '\uF8FF'
                ? $"({App.Resources.FirstOrDefault(r => Equals(r.Value, text)).Key})" : text;

        Element Target(int n)
        {
            if (alerts.Count > 0) throw new InvalidOperationException("An alert is open: answer it with yes or no");
            if (targetsPage != CurrentPage || n < 1 || n > targets.Count) throw new InvalidOperationException($"There is no {n} on the page shown");
            return targets[n - 1];
        }

        /// <summary>Taps thing n of the page last shown by Screen: a button, a tab, a list row or what has a tap gesture.</summary>
        public void Tap(int n) => Run(() =>
        {
            switch (Target(n))
            {
                case Page tab:
                    TapTab(((TabbedPage)App.MainPage).Children.IndexOf(tab));
                    break;
                case Button button:
                    button.SendClicked();
                    break;
                case View view:
                    foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList()) tap.SendTapped(view);
                    if (view.Parent is ViewCell cell && cell.Parent is ListView list)
                    {
                        list.NotifyRowTapped(((ITemplatedItemsView<Cell>)list).TemplatedItems.IndexOf(cell), cell);
                    }
                    break;
            }
        });

        /// <summary>Types text into text field n of the page last shown by Screen, in place of what it held.</summary>
        public void Type(int n, string text) => Run(() =>
        {
            if (!(Target(n) is InputView input)) throw new InvalidOperationException($"{n} is not a text field");
            input.Text = text;
        });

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
