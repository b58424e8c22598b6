/*
 * Builds a platform create-cart-from-order request of the caller's type T by copying the order id
 * and location id from the framework request.
 */
using WelneRo.Framework.Core.Services.Order.OrderHistory;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class CreateCartFromOrderMapper
    {
        public static T ToPlatform<T>(this CreateCartFromOrderRequest cartTransfer)
            where T : ICreateCartFromOrderRequest, new()
        {
            var model = new T
            {
                OrderId = cartTransfer.OrderId,
                LocationId = cartTransfer.LocationId
            };

            return model;
        }
    }
}
