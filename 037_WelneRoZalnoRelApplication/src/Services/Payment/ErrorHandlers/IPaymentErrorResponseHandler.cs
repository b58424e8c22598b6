using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;

namespace WelneRo.ZalnoRel.Application.Services.Payment.ErrorHandlers
{
    /// <summary>
    /// Error response handler for the payment calls, registered and resolved under its own type.
    /// </summary>
    public interface IPaymentErrorResponseHandler : IErrorResponseHandler
    {
    }
}
