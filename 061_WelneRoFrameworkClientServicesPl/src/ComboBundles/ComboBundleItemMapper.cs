/*
 * Converts a platform bundle item into a framework combo bundle item. Its available and selected
 * menu items go through the menu item mapper, and name and extensions pass through unchanged.
 */
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Client.Services.Platform.ComboBundles;
using System.Linq;
using System;

namespace WelneRo.Framework.Client.Services.Platform.ComboBundles
{
    public static class ComboBundleItemMapper
    {
        public static ComboBundleItem ToFramework(this IBundleItem bundleItem)
        {
            if (bundleItem == null)
            {
                return null;
            }

            // A fresh GUID string becomes the id on every call, so mapping the same item twice
            // gives two different ids.
            return new ComboBundleItem(id: Guid.NewGuid().ToString(),
                                    name: bundleItem.Name,
                    availableItems: bundleItem.AvailableItems?.Select(x => x.ToFramework())
                            .ToList(),
                                extensions: bundleItem.Extensions)
                {
                    SelectedItem = bundleItem.SelectedItem?.ToFramework()
                };
        }
    }
}
