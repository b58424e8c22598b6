// Stand-in for the static Xamarin.Essentials classes the project calls (MainThread, VersionTracking,
// DeviceDisplay, Preferences, DeviceInfo, Share, PhoneDialer, Browser, Launcher, Map, Connectivity, Email), whose members
// throw on net10.0 in the served package. This file is compiled into each project assembly that calls
// them; being internal there, these classes are used in place of the package's (warning CS0436).
// The main thread is the Android stand-in's host thread; preferences and launches go to the
// file-backed implementations and to the device (implicit intents the host records).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials.Implementation;

namespace Xamarin.Essentials
{
    internal static class MainThread
    {
        public static bool IsMainThread => global::Android.App.ActivityHost.IsMainThread;

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread)
                action();
            else
                new global::Android.OS.Handler(global::Android.OS.Looper.MainLooper).Post(action);
        }
    }

    internal static class VersionTracking
    {
        private static readonly VersionTrackingImplementation Tracking = new VersionTrackingImplementation();

        public static bool IsFirstLaunchEver => Tracking.IsFirstLaunchEver;

        /// <summary>
        /// A fixed value, whereas Xamarin.Essentials reads the installed app's version.
        /// </summary>
        public static string CurrentVersion => "1.0";
    }

    internal static class DeviceDisplay
    {
        /// <summary>
        /// Always the same portrait display; Xamarin.Essentials queries the real screen and its
        /// current orientation.
        /// </summary>
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(1080, 1920, 2.625, DisplayOrientation.Portrait, DisplayRotation.Rotation0);
    }

    internal static class Preferences
    {
        private static readonly PreferencesImplementation Store = new PreferencesImplementation();

        public static string Get(string key, string defaultValue) => Store.Get(key, defaultValue);

        public static void Set(string key, string value) => Store.Set(key, value);
    }

    internal static class DeviceInfo
    {
        public static string Model => "Stand-in device";

        public static string Manufacturer => "WelneRo";

        public static string VersionString => "13";

        public static DevicePlatform Platform => DevicePlatform.Android;
    }

    internal static class Share
    {
        public static Task RequestAsync(string text) => RequestAsync(text, null);

        /// <summary>
        /// The title is ignored here; Xamarin.Essentials shows it on the share chooser.
        /// </summary>
        public static Task RequestAsync(string text, string title)
        {
            var intent = new global::Android.Content.Intent(global::Android.Content.Intent.ActionSend);
            intent.PutExtra(global::Android.Content.Intent.ExtraText, text);
            Device.Start(intent);
            return Task.CompletedTask;
        }
    }

    internal static class PhoneDialer
    {
        public static void Open(string number) => Device.View("tel:" + number);
    }

    internal static class Browser
    {
        public static Task OpenAsync(Uri uri) => OpenAsync(uri, BrowserLaunchMode.SystemPreferred);

        /// <summary>
        /// The launchMode is ignored, so every link goes out as a view intent. Xamarin.Essentials
        /// can open an in-app browser instead.
        /// </summary>
        public static Task OpenAsync(Uri uri, BrowserLaunchMode launchMode)
        {
            Device.View(uri.AbsoluteUri);
            return Task.CompletedTask;
        }
    }

    internal static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            Device.View(uri.AbsoluteUri);
            return Task.CompletedTask;
        }
    }

    internal static class Map
    {
        public static Task OpenAsync(double latitude, double longitude) => OpenAsync(latitude, longitude, new MapLaunchOptions());

        public static Task OpenAsync(double latitude, double longitude, MapLaunchOptions options)
        {
            Device.View(FormattableString.Invariant($"geo:{latitude},{longitude}?q={latitude},{longitude}({options?.Name})"));
            return Task.CompletedTask;
        }

        public static Task OpenAsync(Location location, MapLaunchOptions options) => OpenAsync(location.Latitude, location.Longitude, options);
    }

    internal static class Connectivity
    {
        private static readonly ConnectivityImplementation Implementation = new ConnectivityImplementation();

        public static NetworkAccess NetworkAccess => Implementation.NetworkAccess;

        /// <summary>
        /// Always Wi-Fi alone, unlike Xamarin.Essentials, which lists the device's active
        /// connections.
        /// </summary>
        public static IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };

        // Never raised: this machine stays online.
#pragma warning disable CS0067
        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
#pragma warning restore CS0067
    }

    internal static class Email
    {
        public static Task ComposeAsync(string subject, string body, params string[] to) =>
            Launcher.OpenAsync(new Uri("mailto:" + string.Join(",", to) + "?subject=" + Uri.EscapeDataString(subject ?? string.Empty) + "&body=" + Uri.EscapeDataString(body ?? string.Empty)));
    }

    internal static class Device
    {
        public static void View(string uri) => Start(new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, global::Android.Net.Uri.Parse(uri)));

        public static void Start(global::Android.Content.Intent intent) => global::Android.App.Application.Context.StartActivity(intent);
    }
}
