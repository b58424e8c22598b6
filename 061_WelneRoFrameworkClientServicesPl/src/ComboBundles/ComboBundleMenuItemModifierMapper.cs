/*
 * Copies a platform bundle modifier into a framework Modifier: the id through the constructor, and
 * name, cost and calories through properties.
 */
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Client.Services.Platform.ComboBundles;
using WelneRo.Framework.Core.Services.Menu;

namespace WelneRo.Framework.Client.Services.Platform.ComboBundles
{
    public static class ComboBundleMenuItemModifierMapper
    {
        public static Modifier ToFramework(this IBundleMenuItemModifier bundleMenuItemModifier)
        {
            // The modifier must be non-null, because Id is read straight away and a null input
            // throws NullReferenceException.
            return new Modifier(
                id: bundleMenuItemModifier.Id)
            {
                Name = bundleMenuItemModifier.Name,
                Cost = bundleMenuItemModifier.Cost,
                Calories = bundleMenuItemModifier.Calories
            };
        }
    }

}
