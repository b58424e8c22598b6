/*
 * Builds a multi-line summary of a favorite product's modifiers. Names are grouped by group name
 * in first-seen order, and each group becomes one line. A named group is formatted with its name,
 * minus trailing colons, and its comma-joined names; a group whose name is null or empty shows
 * only the names.
 */
using System;
using System.Linq;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;

namespace WelneRo.Framework.Presentation.Views
{
    public static class FavoriteProductExtensions
    {
        public static string GetModifierModificationsString(this FavoriteProduct favoriteProduct)
        {
            var modifierModifications = favoriteProduct.Modifiers.GroupBy(m => m.GroupName, m => m.Name).ToList();

            return string.Join(Environment.NewLine, modifierModifications.Select(modifierGroup =>
                !string.IsNullOrEmpty(modifierGroup.Key)
                    ? string.Format(Resources.Strings.Product_ModifierGroupFormat, modifierGroup.Key.TrimEnd(':'), string.Join(", ", modifierGroup))
                    : string.Join(", ", modifierGroup)));
        }
    }
}
