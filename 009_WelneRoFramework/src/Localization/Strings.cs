/*
 * Exposes this assembly's localized strings as static properties. All of them read through one
 * shared delegating manager, created lazily on first access over the embedded resources named
 * after this class. Callers can install a preferred manager so that their own resources override
 * these.
 */
using System.Globalization;
using System.Resources;
using FlexiMvvm;

namespace WelneRo.Framework.Localization
{
    public class Strings
    {
        private static DelegatingResourceManager? _delegatingResourceManager;

        private static DelegatingResourceManager DelegatingResourceManager =>
            _delegatingResourceManager ??= new DelegatingResourceManager(new ResourceManagerWrapper(new System.Resources.ResourceManager("WelneRo.Framework.Localization.Strings", typeof(Strings).Assembly)));

        public static IResourceManager ResourceManager => DelegatingResourceManager;

        /// <summary>
        /// Always null, so every lookup passes no culture and the embedded resources use the
        /// current UI culture.
        /// </summary>
        public static CultureInfo? Culture { get; } = null;

        /// <summary>
        /// Lookups go to the preferred manager first, then to this assembly's strings.
        /// </summary>
        public static void WrapWithPreferredResources(IResourceManager preferredResourceManager)
        {
            if (preferredResourceManager is null)
            {
                throw new System.ArgumentNullException(nameof(preferredResourceManager));
            }

            // Replaces any earlier preferred manager; properties read after this call see the new
            // one.
            DelegatingResourceManager.PreferredResourceManager = preferredResourceManager;
        }

        public static string Network_UnableToEstablishSecureConnection_Error => ResourceManager.GetString("Network_UnableToEstablishSecureConnection_Error", Culture).SelfOrEmpty();
        public static string Connectivity_NoInternetConnection_Error => ResourceManager.GetString("Connectivity_NoInternetConnection_Error", Culture).SelfOrEmpty();
        public static string BrandName => ResourceManager.GetString("BrandName", Culture).SelfOrEmpty();
    }
}
