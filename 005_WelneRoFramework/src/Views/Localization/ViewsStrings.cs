/*
 * Exposes localized view strings, looked up by key from the assembly's ViewsStrings resource. The
 * lookups go through a DelegatingResourceManager that is built lazily on first use and then reused
 * for every lookup.
 */
using System.Globalization;
using System.Resources;
using FlexiMvvm;
using WelneRo.Framework.Localization;

namespace WelneRo.Framework.Views.Localization
{
    public class ViewsStrings
    {
        private static DelegatingResourceManager _delegatingResourceManager;
        private static DelegatingResourceManager DelegatingResourceManager =>
            _delegatingResourceManager ??
            (_delegatingResourceManager = new DelegatingResourceManager(
                new ResourceManagerWrapper(new ResourceManager("WelneRo.Framework.Views.Localization.ViewsStrings", typeof(ViewsStrings).Assembly))));

        public static IResourceManager ResourceManager => DelegatingResourceManager;

        /// <summary>
        /// Only read through Culture in the shown code.
        /// </summary>
        private static CultureInfo _culture;

        public static CultureInfo Culture => _culture;

        /// <summary>
        /// Each string is looked up on every read, keyed by the property's own name and passing
        /// Culture; SelfOrEmpty is applied to the lookup result.
        /// </summary>
        public static string DatePicker_Done_Button => ResourceManager.GetString("DatePicker_Done_Button", Culture).SelfOrEmpty();

        public static string Maintenance_Title => ResourceManager.GetString("Maintenance_Title", Culture).SelfOrEmpty();

        public static string Maintenance_Refresh_Button => ResourceManager.GetString("Maintenance_Refresh_Button", Culture).SelfOrEmpty();
    }
}
