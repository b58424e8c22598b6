/*
 * Bundles what order submission produces: the payment response, store info and loyalty info.
 */
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.Payment;

namespace WelneRo.ZalnoRel.Application.Services.Order
{
    public class SubmitOrderResult
    {
        public SubmitOrderResponse PaymentResponse { get; set; }

        public StoreShortInfo RestaurantInfo { get; set; }

        public OrderLoyaltyInfo LoyaltyInfo { get; set; }
    }
}
