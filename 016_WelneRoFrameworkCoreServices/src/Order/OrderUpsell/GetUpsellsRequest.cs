/*
 * Carries the identifier of the order whose upsells are requested; the identifier is not checked.
 */
namespace WelneRo.Framework.Core.Services.Order.OrderUpsell
{
    public class GetUpsellsRequest
    {
        public GetUpsellsRequest(string orderId)
        {
            OrderId = orderId;
        }
        
        public string OrderId { get; private set; }
    }
}
