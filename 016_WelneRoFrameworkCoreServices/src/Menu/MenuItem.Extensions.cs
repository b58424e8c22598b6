using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Способ обработки информации о категории
    /// </summary>
    public static class MenuItemExtensions
    {
        /// <summary>
        /// Является ли элемент меню комбо складчиной
        /// </summary>
        /// <param name="menuItem">Элемент меню</param>
        /// <param name="comboBundleId">Id комбо складчины</param>
        /// <param name="bundleType">Тип комбо</param>
        public static bool IsComboBundle(this MenuItem menuItem, out string comboBundleId, out ComboBundleType bundleType)
        {
            // Non-product items are read from Category, so that must be set; a null Extensions
            // dictionary throws here.
            IDictionary<string, string> extensions = menuItem.Type == MenuItemType.Product
                ? menuItem.Product.Extensions
                : menuItem.Category.Extensions;

            // Both keys must be present; when only one is present, the item is not treated as a
            // bundle and both outputs are null.
            if (extensions.TryGetValue("bundledisplaymode", out var value)
                && extensions.TryGetValue("bundletypeid", out var id))
            {
                bundleType = ComboBundleType.GetFromCode(value);
                comboBundleId = id;
                return true;
            }

            comboBundleId = null;
            bundleType = null;
            return false;
        }
    }
}
