/*
 * Finds a modifier anywhere in a product's modifier-group tree by delegating to the group-list
 * search.
 */
using WelneRo.Framework.Core.Services.Menu;

namespace WelneRo.Mitenex.Application.Services.Menu
{
    public static class ProductExtensions
    {
        public static Modifier GetModifierById(this Product product, string modifierId)
        {
            return product.ModifierGroups.GetModifierById(modifierId);
        }
    }
}
