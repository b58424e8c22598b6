/*
 * Read-only platform menu item inside a bundle, with a product, images, selected modifiers and
 * nested items of the same type, converted by ComboBundleMenuItemMapper.
 */
using System.Collections.Generic;
using WelneRo.Framework.Client.Services.Platform.Menu;
using WelneRo.Framework.Core.Services;

namespace WelneRo.Framework.Client.Services.Platform.ComboBundles
{
    public interface IBundleMenuItem
    {
        string Id { get; }

        /// <summary>
        /// Holds a display name that the mapper parses into ComboBundleMenuItemType.
        /// </summary>
        string Type { get; }

        string Name { get; }

        double? Calories { get; }

        double? Cost { get; }

        IProductDetails Product { get; }

        Images Images { get; }

        IDictionary<string, string> Extensions { get; }
        /// <summary>
        /// The only member with a setter.
        /// </summary>
        string SelectedSizeId { get; set; }
        IReadOnlyCollection<IBundleMenuItemModifier> SelectedModifiers { get; }

        IReadOnlyCollection<IBundleMenuItem> Items { get; }

    }
}
