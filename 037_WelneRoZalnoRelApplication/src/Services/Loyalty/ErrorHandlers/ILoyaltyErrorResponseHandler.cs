using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;

namespace WelneRo.ZalnoRel.Application.Services.Loyalty.ErrorHandlers
{
    /// <summary>
    /// Error response handler for the loyalty calls, registered and resolved under its own type.
    /// </summary>
    public interface ILoyaltyErrorResponseHandler : IErrorResponseHandler
    {
    }
}
