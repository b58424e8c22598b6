/*
 * Copies a product modifier's id and quantity between the framework ProductModifier and the
 * IProductModifier shape.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class ProductModifierMapper
    {
        public static T ToPlatform<T>(this ProductModifier productModifier) where T : IProductModifier, new()
        {
            // Neither direction checks for null, so callers must pass a non-null modifier in both
            // cases.
            var model = new T
            {
                ModifierId = productModifier.ModifierId,
                Quantity = productModifier.Quantity
            };

            return model;
        }

        public static ProductModifier ToDomain(this IProductModifier request)
        {
            var model = new ProductModifier
            {
                ModifierId = request.ModifierId,
                Quantity = request.Quantity
            };

            return model;
        }
    }
}
