// Stand-in for Xamarin.Essentials.Implementation.VersionTrackingImplementation: the builds launched
// so far are kept in versiontracking.json (see JsonFileStore); the current build is AppInfo's.
using System;
using System.Linq;
using Xamarin.Essentials.Interfaces;

namespace Xamarin.Essentials.Implementation
{
    public class VersionTrackingImplementation : IVersionTracking
    {
        private const string BuildsKey = "Builds";

        private readonly JsonFileStore _store = new JsonFileStore("versiontracking.json");
        private readonly Lazy<string[]> _buildsBeforeThisLaunch;

        public VersionTrackingImplementation()
        {
            // What was launched before is read once, before this launch is recorded.
            _buildsBeforeThisLaunch = new Lazy<string[]>(() =>
                (_store.Get(BuildsKey) ?? string.Empty).Split('|', StringSplitOptions.RemoveEmptyEntries));
        }

        public bool IsFirstLaunchEver => _buildsBeforeThisLaunch.Value.Length == 0;

        public bool IsFirstLaunchForCurrentVersion => !_buildsBeforeThisLaunch.Value.Contains(AppInfoImplementation.Build);

        public void Track()
        {
            var builds = _buildsBeforeThisLaunch.Value;
            if (!builds.Contains(AppInfoImplementation.Build))
            {
                _store.Set(BuildsKey, string.Join("|", builds.Append(AppInfoImplementation.Build)));
            }
        }
    }
}
