/*
 * Adapts a System.Resources.ResourceManager to IResourceManager by forwarding each lookup
 * unchanged.
 */
using System;
using System.Globalization;
using System.Resources;

namespace WelneRo.Framework.Localization
{
    public sealed class ResourceManagerWrapper : IResourceManager
    {
        private readonly ResourceManager _resourceManager;

        public ResourceManagerWrapper(ResourceManager resourceManager)
        {
            if (resourceManager == null) throw new ArgumentNullException(nameof(resourceManager));

            _resourceManager = resourceManager;
        }

        public string GetString(string name, CultureInfo culture)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));

            // ResourceManager.GetString returns null for an unknown name, which is what lets
            // DelegatingResourceManager fall back to its default; a null culture means the current
            // UI culture.
            return _resourceManager.GetString(name, culture);
        }
    }
}
