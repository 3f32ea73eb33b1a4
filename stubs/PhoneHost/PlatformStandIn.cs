// Stand-in for the phone platform under Xamarin.Forms (what Forms.Init sets on a device):
// Device.PlatformServices, Device.Info, the ticker that drives animations and the system resources
// Application asks for. Nothing is drawn; the UI runs on one main thread of its own (MainThread).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
{
    /// <summary>The UI thread: one thread running posted work in order, as a phone's main loop does.</summary>
    public sealed class MainThread : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback, object)> queue = new BlockingCollection<(SendOrPostCallback, object)>();
        readonly Thread thread;
        volatile bool working;
        DateTime lastWork = DateTime.UtcNow;

        public MainThread()
        {
            thread = new Thread(() =>
            {
                SetSynchronizationContext(this);
                foreach (var (callback, state) in queue.GetConsumingEnumerable())
                {
                    working = true;
                    try { callback(state); }
                    catch (Exception e) { (Failed ?? (x => Console.Error.WriteLine($"[main thread] {x}")))(e); }
                    lastWork = DateTime.UtcNow;
                    working = false;
                }
            }) { IsBackground = true, Name = "phone main thread" };
            thread.Start();
        }

        /// <summary>Told of each exception that escapes work run on the main thread.</summary>
        public event Action<Exception> Failed;

        public bool IsCurrent => Thread.CurrentThread == thread;

        /// <summary>Work posted after Stop (the app has been closed) is dropped.</summary>
        public override void Post(SendOrPostCallback d, object state)
        {
            try { queue.Add((d, state)); }
            catch (InvalidOperationException) { }
        }

        public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));

        /// <summary>Runs f on the main thread and returns its result.</summary>
        public T Invoke<T>(Func<T> f)
        {
            if (IsCurrent) return f();
            var done = new TaskCompletionSource<T>();
            Post(_ => { try { done.SetResult(f()); } catch (Exception e) { done.SetException(e); } }, null);
            return done.Task.GetAwaiter().GetResult();
        }

        public void Invoke(Action a) => Invoke(() => { a(); return 0; });

        /// <summary>Waits until no work has run for quietMs (at most timeoutMs): the screen has settled.</summary>
        public void WaitIdle(int quietMs, int timeoutMs)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (DateTime.UtcNow < end && (working || queue.Count > 0 || DateTime.UtcNow - lastWork < TimeSpan.FromMilliseconds(quietMs)))
            {
                Thread.Sleep(20);
            }
        }

        public void Stop() => queue.CompleteAdding();
    }

    public class PlatformServices : IPlatformServices
    {
        readonly MainThread mainThread;

        readonly string storeFolder;

        public PlatformServices(MainThread mainThread, string storeFolder)
        {
            this.mainThread = mainThread;
            this.storeFolder = storeFolder;
        }

        public string RuntimePlatform => Device.Android;

        public bool IsInvokeRequired => !mainThread.IsCurrent;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        /// <summary>Addresses the app asked the system to open.</summary>
        public event Action<Uri> UriOpened;

        public void BeginInvokeOnMainThread(Action action) => mainThread.Post(_ => action(), null);

        public Ticker CreateTicker() => new TimerTicker(mainThread);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) =>
            BitConverter.ToString(MD5.HashData(Encoding.UTF8.GetBytes(input))).Replace("-", "").ToLowerInvariant();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small or NamedSize.Caption => 12,
            NamedSize.Medium => 16,
            NamedSize.Large => 20,
            NamedSize.Title => 22,
            NamedSize.Header => 24,
            NamedSize.Subtitle => 18,
            _ => 14
        };

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
            await new HttpClient().GetStreamAsync(uri, cancellationToken);

        public IIsolatedStorageFile GetUserStoreForApplication() => new FolderStore(storeFolder);

        public void OpenUriAction(Uri uri) => UriOpened?.Invoke(uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => mainThread.Post(__ =>
            {
                if (!callback()) timer.Dispose();
            }, null), null, interval, interval);
        }

        public void QuitApplication() { }

        /// <summary>Nothing is drawn, so every view measures as a small fixed box.</summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(new Size(40, 20));
    }

    /// <summary>The app's own storage (Forms keeps its image cache there): a folder on this machine.</summary>
    class FolderStore : IIsolatedStorageFile
    {
        readonly string root;

        public FolderStore(string root) => this.root = root;

        string Full(string path) => Path.Combine(root, path);

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) =>
            Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) =>
            Task.FromResult<Stream>(File.Open(Full(path), mode, access));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
            Task.FromResult<Stream>(File.Open(Full(path), mode, access, share));
    }

    /// <summary>Animation frames every 16 ms on the main thread.</summary>
    class TimerTicker : Ticker
    {
        readonly MainThread mainThread;
        Timer timer;

        public TimerTicker(MainThread mainThread) => this.mainThread = mainThread;

        protected override void EnableTimer() =>
            timer = new Timer(_ => mainThread.Post(__ => SendSignals(), null), null, 0, 16);

        protected override void DisableTimer() => timer?.Dispose();
    }

    /// <summary>The screen of Xamarin.Essentials' DeviceDisplay stand-in.</summary>
    class ScreenInfo : DeviceInfo
    {
        static Xamarin.Essentials.DisplayInfo Display => Xamarin.Essentials.DeviceDisplay.MainDisplayInfo;

        public override Size PixelScreenSize => new Size(Display.Width, Display.Height);

        public override Size ScaledScreenSize => new Size(Display.Width / Display.Density, Display.Height / Display.Density);

        public override double ScalingFactor => Display.Density;
    }

    class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
