/*
 * Asynchronously builds a purchase analytics event from an order-submission response and the
 * order. The two flags say whether a gift card or a credit card was applied. The gift-card type,
 * amount and balance describe the gift card, with amount and balance nullable so callers may leave
 * them out. The using alias makes SubmitOrderResponse mean the payment-service type, even if
 * another imported namespace declares a type with that name.
 */
using WelneRo.Framework.Core.Services.OloPayment;
using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading.Tasks;
using SubmitOrderResponse = WelneRo.Framework.Core.Services.OloPayment.SubmitOrderResponse;

namespace WelneRo.Framework.Application.Analytics
{
    public interface IPurchaseAnalyticsEventFactory
    {
        Task<AnalyticsPurchaseEvent> CreatePurchaseEventAsync(SubmitOrderResponse submitOrderResponse,
                                                              Order order,
                                                              bool isGiftCardApplied,
                                                              bool isCreditCardApplied,
                                                              string giftCardType,
                                                              double? giftCardAmount,
                                                              double? giftCardBalance);
    }
}
