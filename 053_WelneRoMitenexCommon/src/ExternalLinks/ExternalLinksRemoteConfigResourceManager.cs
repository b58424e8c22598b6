/*
 * Reads external link strings from remote config storage. Each resource name becomes an optional
 * string value under a key that starts with external_link_. The culture argument is ignored.
 */
using System;
using System.Globalization;
using WelneRo.Framework.Localization;
using WelneRo.Framework.RemoteConfig;

namespace WelneRo.Mitenex.Common.ExternalLinks
{
    public sealed class ExternalLinksRemoteConfigResourceManager : IResourceManager
    {
        private readonly IRemoteConfigReadOnlyStorage _remoteConfigReadOnlyStorage;

        public ExternalLinksRemoteConfigResourceManager(IRemoteConfigReadOnlyStorage remoteConfigReadOnlyStorage)
        {
            if (remoteConfigReadOnlyStorage == null)
            {
                throw new ArgumentNullException(nameof(remoteConfigReadOnlyStorage));
            }

            _remoteConfigReadOnlyStorage = remoteConfigReadOnlyStorage;
        }

        public string GetString(string name, CultureInfo culture)
        {
            // A null name throws here instead of producing a key from the prefix alone.
            if (name == null)
            {
                throw new ArgumentNullException(nameof(name));
            }
                
            // The key is the prefix plus the formatted name, so renaming a resource in
            // ExternalLinks changes which remote config key is read.
            var propertyName = "external_link_" + ResxResourceName.Format(name);

            return _remoteConfigReadOnlyStorage.GetOptionalStringValue(propertyName);
        }
    }
}
