/*
 * Carries the id of the order whose upsell items OrderUpsellPlatformInvoker requests.
 */
namespace WelneRo.ZalnoRel.Application.Services.Order.OrderUpsell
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
