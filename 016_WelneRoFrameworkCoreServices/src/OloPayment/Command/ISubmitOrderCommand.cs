/*
 * Submits an order from PaymentInfo; this command takes no cancellation token.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.OloPayment.Command
{
    public interface ISubmitOrderCommand
    {
        Task<SubmitOrderResponse> InvokeAsync(PaymentInfo paymentInfo);
    }
}
