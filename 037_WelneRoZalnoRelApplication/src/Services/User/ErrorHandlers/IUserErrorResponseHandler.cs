using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;

namespace WelneRo.ZalnoRel.Application.Services.User.ErrorHandlers
{
    /// <summary>
    /// Error response handler for the user service, registered and resolved under its own type.
    /// </summary>
    public interface IUserErrorResponseHandler : IErrorResponseHandler
    {
    }
}
