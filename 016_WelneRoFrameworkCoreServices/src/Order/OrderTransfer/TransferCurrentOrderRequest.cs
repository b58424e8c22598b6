/*
 * Names the target location for moving the current order; the one-argument constructor leaves
 * DeliveryInfo null, and CurrentOrderTransferCommand then keeps the order's existing delivery
 * info.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    public class TransferCurrentOrderRequest
    {
        public TransferCurrentOrderRequest(long locationId)
        {
            LocationId = locationId;
        }

        public TransferCurrentOrderRequest(long locationId, DeliveryInfo deliveryInfo)
        {
            LocationId = locationId;
            DeliveryInfo = deliveryInfo;
        }
        
        public long LocationId { get; }

        public DeliveryInfo DeliveryInfo { get; }
    }
}
