/*
 * Converts a framework cart transfer into a platform request type chosen by the caller. The
 * restaurant id is copied, and the delivery info goes through its own generic ToPlatform
 * conversion. The seven type parameters let callers pick concrete platform classes for the
 * transfer and for each nested delivery part.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class CartTransferMapper
    {
        public static TCartTransfer ToPlatform<TCartTransfer, TDeliveryInfo, TCurbsideInfo, TCartCar, TDispatchInfo, TTableSideInfo, TDeliveryAddress>(
            this CartTransfer cartTransfer)
            where TCartTransfer : ICartTransfer, new()
            where TDeliveryInfo : IDeliveryInfo, new()
            where TCurbsideInfo : ICurbsideInfo, new()
            where TCartCar : ICartCar, new()
            where TDispatchInfo : IDispatchInfo, new()
            where TTableSideInfo : ITableSideInfo, new()
            where TDeliveryAddress : IDeliveryAddress, new()
        {
            // RestaurantId is stored as LocationId. The six delivery-related type arguments are
            // passed on to the delivery conversion in the same order.
            var cartTransferModel = new TCartTransfer
            {
                LocationId = cartTransfer.RestaurantId,
                DeliveryInfo = (IDeliveryInfo)cartTransfer.DeliveryInfo.ToPlatform<TDeliveryInfo, TCurbsideInfo, TCartCar, TDispatchInfo, TTableSideInfo, TDeliveryAddress>()
            };

            return cartTransferModel;
        }
    }
}
