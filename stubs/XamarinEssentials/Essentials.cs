// Stand-in for Xamarin.Essentials off the phone (the served package throws here). Only what the
// phone app calls: preferences kept in a JSON file, version tracking over them, the network state
// of this machine, a phone's display, and browser, share and camera permission as a host records or
// answers them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    /// <summary>Key/value store kept in one JSON file (FilePath), read and written on each call.</summary>
    public static class Preferences
    {
        public static string FilePath { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BraraTraApp", "preferences.json");

        static readonly object gate = new object();

        static Dictionary<string, string> Load() => File.Exists(FilePath)
            ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string>()
            : new Dictionary<string, string>();

        static void Save(Dictionary<string, string> values)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(values));
        }

        public static string Get(string key, string defaultValue)
        {
            lock (gate) return Load().TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void Set(string key, string value)
        {
            lock (gate) { var values = Load(); values[key] = value; Save(values); }
        }

        public static void Remove(string key)
        {
            lock (gate) { var values = Load(); if (values.Remove(key)) Save(values); }
        }
    }

    /// <summary>Versions this app was launched with, kept in Preferences.</summary>
    public static class VersionTracking
    {
        const string VersionsKey = "VersionTracking.Versions";

        /// <summary>The app's own version; a host may set it, else the entry assembly's.</summary>
        public static string CurrentVersion { get; set; } =
            Assembly.GetEntryAssembly()?.GetName().Version?.ToString(3) ?? "1.0.0";

        public static bool IsFirstLaunchEver { get; private set; }

        public static void Track()
        {
            var versions = JsonConvert.DeserializeObject<List<string>>(Preferences.Get(VersionsKey, "[]"));
            IsFirstLaunchEver = versions.Count == 0;
            if (!versions.Contains(CurrentVersion))
            {
                versions.Add(CurrentVersion);
                Preferences.Set(VersionsKey, JsonConvert.SerializeObject(versions));
            }
        }
    }

    public enum NetworkAccess { Unknown, None, Local, ConstrainedInternet, Internet }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess =>
            NetworkInterface.GetIsNetworkAvailable() ? NetworkAccess.Internet : NetworkAccess.None;
    }

    public enum BrowserLaunchMode { SystemPreferred, External }

    /// <summary>No browser here: each address is handed to Opened (the host reports it).</summary>
    public static class Browser
    {
        public static event Action<Uri> Opened;

        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode) => OpenAsync(new Uri(uri));

        public static Task OpenAsync(Uri uri)
        {
            Opened?.Invoke(uri);
            return Task.CompletedTask;
        }
    }

    public class ShareTextRequest
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string Subject { get; set; }
    }

    /// <summary>No share sheet here: each request is handed to Requested (the host reports it).</summary>
    public static class Share
    {
        public static event Action<ShareTextRequest> Requested;

        public static Task RequestAsync(ShareTextRequest request)
        {
            Requested?.Invoke(request);
            return Task.CompletedTask;
        }
    }

    public struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        public double Width { get; }
        public double Height { get; }
        public double Density { get; }
    }

    /// <summary>The screen the app runs on: a 360x640 phone.</summary>
    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo { get; } = new DisplayInfo(1080, 1920, 3);
    }

    public enum PermissionStatus { Unknown, Denied, Disabled, Granted, Restricted }

    public static class Permissions
    {
        public abstract class BasePermission
        {
            public PermissionStatus Status { get; set; }

            /// <summary>Asks the user and gives the answer (the host sets it); without it the status stays.</summary>
            public Func<Task<PermissionStatus>> Ask { get; set; }
        }

        /// <summary>The camera; its state is the host's, so it lives in one instance.</summary>
        public class Camera : BasePermission
        {
            public static Camera Device { get; } = new Camera();
        }

        public static Task<PermissionStatus> CheckStatusAsync<T>() where T : BasePermission, new() =>
            Task.FromResult(Get<T>().Status);

        public static async Task<PermissionStatus> RequestAsync<T>() where T : BasePermission, new()
        {
            var permission = Get<T>();
            if (permission.Status != PermissionStatus.Granted && permission.Ask != null)
            {
                permission.Status = await permission.Ask();
            }
            return permission.Status;
        }

        static BasePermission Get<T>() where T : BasePermission, new() =>
            typeof(T) == typeof(Camera) ? Camera.Device : new T();
    }
}
