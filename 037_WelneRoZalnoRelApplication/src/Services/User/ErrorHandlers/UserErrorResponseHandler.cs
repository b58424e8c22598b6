/*
 * Adds no members and exposes the inherited ErrorResponseHandler behaviour through
 * IUserErrorResponseHandler.
 */
using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;

namespace WelneRo.ZalnoRel.Application.Services.User.ErrorHandlers
{
    public class UserErrorResponseHandler : ErrorResponseHandler, IUserErrorResponseHandler
    {
    }
}
