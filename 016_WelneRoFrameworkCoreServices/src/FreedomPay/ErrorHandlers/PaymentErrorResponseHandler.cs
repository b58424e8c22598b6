using WelneRo.Framework.Core.ErrorResponseHandler;

namespace WelneRo.Framework.Core.Services.FreedomPay.ErrorHandlers
{
    /// <summary>
    /// The payment calls go to the same ordering API and get the same error bodies, so the ordering
    /// payment mapping is used as it is.
    /// </summary>
    public class PaymentErrorResponseHandler : OloPayment.ErrorHandlers.PaymentErrorResponseHandler, IPaymentErrorResponseHandler
    {
        public PaymentErrorResponseHandler(IErrorResponseHandler baseErrorHandler)
            : base(baseErrorHandler)
        {
        }
    }
}
