/*
 * Serves external link strings from remote configuration instead of a resource file, mapping each
 * requested name to a prefixed remote config key.
 */
using System;
using System.Globalization;
using WelneRo.Framework.Localization;
using WelneRo.Framework.RemoteConfig;

namespace WelneRo.BrilaRex.Common.ExternalLinks
{
    public sealed class ExternalLinksRemoteConfigResourceManager : IResourceManager
    {
        private readonly IRemoteConfigReadOnlyStorage _remoteConfigReadOnlyStorage;

        public ExternalLinksRemoteConfigResourceManager(IRemoteConfigReadOnlyStorage remoteConfigReadOnlyStorage)
        {
            if (remoteConfigReadOnlyStorage == null)
            {
                throw new ArgumentNullException("remoteConfigReadOnlyStorage");
            }

            _remoteConfigReadOnlyStorage = remoteConfigReadOnlyStorage;
        }

        public string GetString(string name, CultureInfo culture)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            // The culture argument is not used. The key is "external_link_" followed by the name
            // as formatted by ResxResourceName.Format, and handling of a missing value is left to
            // GetOptionalStringValue.
            var remoteConfigName = "external_link_" + ResxResourceName.Format(name);
            return _remoteConfigReadOnlyStorage.GetOptionalStringValue(remoteConfigName);
        }
    }
}
