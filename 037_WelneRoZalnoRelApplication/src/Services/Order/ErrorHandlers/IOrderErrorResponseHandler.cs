using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;

namespace WelneRo.ZalnoRel.Application.Services.Order.ErrorHandlers
{
    /// <summary>
    /// Error response handler for the orders service, registered and resolved under its own type.
    /// </summary>
    public interface IOrderErrorResponseHandler : IErrorResponseHandler
    {
    }
}
