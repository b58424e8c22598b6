/*
 * Builds a framework OrderProductSize from a platform cart product size, and a null size maps to
 * null.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class ProductSizeMapper
    {
        public static OrderProductSize ToDomain(this ICartProductSize model)
        {
            if (model is null)
            {
                return null;
            }
            
            // The cart size id and the name go to the constructor. The platform SizeId is stored
            // as OptionId, together with the cost.
            var orderProductSize = new OrderProductSize(model.CartSizeId, model.Name)
            {
                Cost = model.Cost,
                OptionId = model.SizeId,
            };
            
            return orderProductSize;
        }
    }
}
