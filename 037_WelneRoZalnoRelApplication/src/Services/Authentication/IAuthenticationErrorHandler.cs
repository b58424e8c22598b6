using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;

namespace WelneRo.ZalnoRel.Application.Services.Authentication
{
    /// <summary>
    /// Error response handler for the sign-in and sign-up calls, registered and resolved under its own type.
    /// </summary>
    public interface IAuthenticationErrorHandler : IErrorResponseHandler
    {
    }
}
