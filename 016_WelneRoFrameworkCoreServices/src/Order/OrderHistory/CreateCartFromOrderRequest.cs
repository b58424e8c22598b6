/*
 * Identifies a past order and its location for reordering; the non-empty check on the order id
 * applies only in the constructor, since both properties have public setters.
 */
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.Framework.Core.Services.Order.OrderHistory
{
    public class CreateCartFromOrderRequest
    {
        public CreateCartFromOrderRequest(string orderId, long locationId)
        {
            OrderId = Guard.NotEmpty(orderId, nameof(orderId));
            LocationId = locationId;
        }

        public string OrderId { get; set; }

        public long LocationId { get; set; }
    }
}
