/*
 * Resolves strings from an optional preferred manager first. It falls back to the required default
 * manager when no preferred manager is set or the preferred one returns null.
 */
using System;
using System.Globalization;

namespace WelneRo.Framework.Localization
{
    public sealed class DelegatingResourceManager : IResourceManager
    {
        private readonly IResourceManager _defaultResourceManager;

        public DelegatingResourceManager(IResourceManager defaultResourceManager)
        {
            if (defaultResourceManager == null) throw new ArgumentNullException(nameof(defaultResourceManager));

            _defaultResourceManager = defaultResourceManager;
        }

        public IResourceManager? PreferredResourceManager { get; set; }

        public string GetString(string name, CultureInfo culture)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));

            // An empty string from the preferred manager is not null, so it is returned without
            // asking the default manager.
            return PreferredResourceManager?.GetString(name, culture) ?? _defaultResourceManager.GetString(name, culture);
        }
    }
}
