/*
 * Holds the location id and delivery details used to create an order; both are set only by the
 * constructor, without validation.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderCreation
{
    public class CreateOrderRequest
    {
        public CreateOrderRequest(long locationId, DeliveryInfo deliveryInfo)
        {
            LocationId = locationId;
            DeliveryInfo = deliveryInfo;
        }

        public long LocationId { get; private set; }

        public DeliveryInfo DeliveryInfo { get; private set; }
    }
}
