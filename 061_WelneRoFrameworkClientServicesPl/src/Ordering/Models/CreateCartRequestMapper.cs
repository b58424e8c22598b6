/*
 * Converts a framework create-cart request into a platform request type chosen by the caller, in
 * the same way as the cart transfer conversion. The restaurant id becomes LocationId, and the
 * delivery info goes through its generic ToPlatform with the six delivery type arguments.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class CreateCartRequestMapper
    {
        public static TCreateCartRequest ToPlatform<TCreateCartRequest, TDeliveryInfo, TCurbsideInfo, TCartCar, TDispatchInfo, TTableSideInfo, TDeliveryAddress>(this CreateCartRequest createCartRequest)
            where TCreateCartRequest : ICreateCartRequest, new()
            where TDeliveryInfo : IDeliveryInfo, new()
            where TCurbsideInfo : ICurbsideInfo, new()
            where TCartCar : ICartCar, new()
            where TDispatchInfo : IDispatchInfo, new()
            where TTableSideInfo : ITableSideInfo, new()
            where TDeliveryAddress : IDeliveryAddress, new()
        {
            // The result of the delivery conversion is cast to IDeliveryInfo so it can be assigned
            // to DeliveryInfo. The type arguments must keep the order that the delivery conversion
            // expects.
            var createCartRequestModel = new TCreateCartRequest
            {
                LocationId = createCartRequest.RestaurantId,
                DeliveryInfo = (IDeliveryInfo) createCartRequest.DeliveryInfo.ToPlatform<TDeliveryInfo, TCurbsideInfo, TCartCar, TDispatchInfo, TTableSideInfo, TDeliveryAddress>()
            };

            return createCartRequestModel;
        }
    }
}
