/*
 * Converts a platform bundle menu item into a framework menu item. It recurses through nested
 * items, maps selected modifiers with the modifier mapper, and converts the product through the
 * menu mappers.
 */
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Client.Services.Platform.ComboBundles;
using System.Linq;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Client.Services.Platform.Menu;
using WelneRo.Framework.Domain.Base;

namespace WelneRo.Framework.Client.Services.Platform.ComboBundles
{
    public static class ComboBundleMenuItemMapper
    {
        public static ComboBundleMenuItem ToFramework(this IBundleMenuItem bundleMenuItem)
        {
            if (bundleMenuItem == null)
            {
                return null;
            }

            return new ComboBundleMenuItem(id: bundleMenuItem.Id,
            name: bundleMenuItem.Name,
            selectedSizeId: bundleMenuItem.SelectedSizeId,
            type: Enumeration.FromDisplayName<ComboBundleMenuItemType>(bundleMenuItem.Type),
            images: bundleMenuItem.Images,
            items: bundleMenuItem.Items?.Select(item => item.ToFramework())
                                    .ToList(),
            selectedModifiers: bundleMenuItem.SelectedModifiers?.Select(item => item.ToFramework())
                                    .ToList(),
            product: bundleMenuItem.Product
                .ToFramework().ToProduct(),
            calories: bundleMenuItem.Calories,
            cost: bundleMenuItem.Cost,
            extensions: bundleMenuItem.Extensions);
        }
    }

}
