using WelneRo.Framework.Core.ErrorResponseHandler;

namespace WelneRo.Framework.Core.Services.FreedomPay.ErrorHandlers
{
    /// <summary>
    /// Error response handler for the FreedomPay payment calls.
    /// </summary>
    public interface IPaymentErrorResponseHandler : IErrorResponseHandler
    {
    }
}
