// Stand-in for App Center (Microsoft.AppCenter, Microsoft.AppCenter.Analytics, Microsoft.AppCenter.Crashes):
// the members the project calls. Nothing is sent anywhere; each call records what it was given.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
    /// <summary>Start records the app secret and the services; SetUserId keeps the user id.</summary>
    public static class AppCenter
    {
        public static string AppSecret { get; private set; }
        public static IReadOnlyList<Type> StartedServices { get; private set; } = Array.Empty<Type>();
        public static string UserId { get; private set; }

        public static void Start(string appSecret, params Type[] services)
        {
            AppSecret = appSecret;
            StartedServices = services ?? Array.Empty<Type>();
        }

        public static void SetUserId(string userId) => UserId = userId;
    }
}

namespace Microsoft.AppCenter.Analytics
{
    /// <summary>Events are recorded while analytics is enabled.</summary>
    public static class Analytics
    {
        static readonly List<(string Name, IDictionary<string, string> Properties)> events = new List<(string, IDictionary<string, string>)>();

        public static bool Enabled { get; private set; } = true;
        public static IReadOnlyList<(string Name, IDictionary<string, string> Properties)> Events { get { lock (events) return events.ToArray(); } }

        public static Task SetEnabledAsync(bool enabled) { Enabled = enabled; return Task.CompletedTask; }

        public static void TrackEvent(string name, IDictionary<string, string> properties)
        {
            if (!Enabled) return;
            lock (events) events.Add((name, properties));
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    /// <summary>Errors are recorded while crash reporting is enabled.</summary>
    public static class Crashes
    {
        static readonly List<Exception> errors = new List<Exception>();

        public static bool Enabled { get; private set; } = true;
        public static IReadOnlyList<Exception> Errors { get { lock (errors) return errors.ToArray(); } }

        public static Task SetEnabledAsync(bool enabled) { Enabled = enabled; return Task.CompletedTask; }

        public static void TrackError(Exception exception)
        {
            if (!Enabled) return;
            lock (errors) errors.Add(exception);
        }
    }
}
