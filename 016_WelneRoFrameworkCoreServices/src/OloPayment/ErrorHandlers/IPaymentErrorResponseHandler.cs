using WelneRo.Framework.Core.ErrorResponseHandler;

namespace WelneRo.Framework.Core.Services.OloPayment.ErrorHandlers
{
    /// <summary>
    /// Error response handler for payment calls; maps payment API errors to payment exceptions.
    /// </summary>
    public interface IPaymentErrorResponseHandler : IErrorResponseHandler
    {
    }
}
