/*
 * Exposes localized core strings from the embedded resource set, read through a lazily created
 * delegating resource manager.
 */
using System.Globalization;
using FlexiMvvm;

namespace WelneRo.Framework.Localization
{
    public class CoreStrings
    {
        private static DelegatingResourceManager? _delegatingResourceManager;

        private static DelegatingResourceManager DelegatingResourceManager =>
            _delegatingResourceManager ??= new DelegatingResourceManager(new ResourceManagerWrapper(new System.Resources.ResourceManager("WelneRo.Framework.Localization.CoreStrings", typeof(CoreStrings).Assembly)));

        public static IResourceManager ResourceManager => DelegatingResourceManager;

        public static CultureInfo? Culture { get; } = null;

        /// <summary>
        /// Culture is always null here, so every lookup passes no explicit culture, and the result
        /// goes through SelfOrEmpty.
        /// </summary>
        public static string Maintenance_Error => ResourceManager.GetString("Maintenance_Error", Culture).SelfOrEmpty();
    }
}
