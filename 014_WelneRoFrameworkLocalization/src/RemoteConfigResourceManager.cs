/*
 * Looks up localized strings in a read-only remote config store by turning each resource name into
 * a lower snake-case option key prefixed with "label_". The culture argument plays no part in the
 * lookup.
 */
using System;
using System.Globalization;

using WelneRo.Framework.RemoteConfig;

namespace WelneRo.Framework.Localization
{
    public sealed class RemoteConfigResourceManager : IResourceManager
    {
        private readonly IRemoteConfigReadOnlyStorage _remoteConfigReadOnlyStorage;

        public RemoteConfigResourceManager(
            IRemoteConfigReadOnlyStorage remoteConfigReadOnlyStorage)
        {
            if (remoteConfigReadOnlyStorage is null)
            {
                throw new ArgumentNullException(nameof(remoteConfigReadOnlyStorage));
            }

            _remoteConfigReadOnlyStorage = remoteConfigReadOnlyStorage;
        }

        public string GetString(string name, CultureInfo culture)
        {
            if (name is null)
            {
                throw new ArgumentNullException(nameof(name));
            }

            // For example, "WelcomeTitle" formats to "welcome_title", so the option read is
            // "label_welcome_title".
            string optionKey = "label_" + ResxResourceName.Format(name);

            // Whatever the storage yields for an absent option is returned unchanged.
            return _remoteConfigReadOnlyStorage.GetOptionalStringValue(optionKey);
        }
    }
}
