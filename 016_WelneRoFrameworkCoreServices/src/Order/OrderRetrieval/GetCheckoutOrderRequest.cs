/*
 * Holds the inputs for fetching a checkout order: an order id, which the one-argument constructor
 * leaves null, and a force-update flag; both stay settable afterwards.
 */
namespace WelneRo.Framework.Core.Services.Order.OrderRetrieval
{
    public class GetCheckoutOrderRequest
    {
        public GetCheckoutOrderRequest(bool forceUpdate)
        {
            ForceUpdate = forceUpdate;
        }

        public GetCheckoutOrderRequest(string orderId, bool forceUpdate)
        {
            OrderId = orderId;
            ForceUpdate = forceUpdate;
        }

        public string OrderId { get; set; }
        public bool ForceUpdate { get; set; }
    }
}
