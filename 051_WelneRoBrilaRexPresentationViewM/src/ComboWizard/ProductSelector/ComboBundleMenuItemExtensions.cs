/*
 * Reads a menu item's display mode from its Extensions dictionary under the bundleItemDisplayMode
 * key. It returns Default when the key is absent and otherwise passes the stored text to
 * GetFromCode.
 */
using WelneRo.Framework.Core.Services.ComboBundle;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector
{
    public static class ComboBundleMenuItemExtensions
    {
        public const string DisplayModeKey = "bundleItemDisplayMode";
        public const string NoneModeValue = "none";
        public const string SimpleModeValue = "simple";
        public const string DefaultModeValue = "default";

        public static ComboBundleMenuItemDisplayMode GetDisplayMode(this ComboBundleMenuItem comboBundleMenuItem)
        {
            var result = ComboBundleMenuItemDisplayMode.Default;

            // A present key with an unrecognised value also ends up as Default, through
            // GetFromCode's fallback.
            if (comboBundleMenuItem.Extensions.TryGetValue(DisplayModeKey, out string modeValue))
            {
                result = ComboBundleMenuItemDisplayMode.GetFromCode(modeValue);
            }

            return result;
        }
    }
}
