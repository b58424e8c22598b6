/*
 * Turns an operation failure into an invalid-credentials error when the base handling declines it
 * and the HTTP response body parses into a response error. That error must have a bad-request code
 * and a message equal to "Unauthorized", ignoring case. Base mappings such as timeouts or
 * status-code exceptions win whenever they apply.
 */
using System;
using System.Threading;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;
using WelneRo.ZalnoRel.Application.Services.Models;
using WelneRo.ZalnoRel.Common.Resources;
using Microsoft.Rest;

namespace WelneRo.ZalnoRel.Application.Services.Authentication
{
    public class AuthenticationErrorHandler : ErrorResponseHandler, IAuthenticationErrorHandler, IErrorResponseHandler 
    {
        private const string UnauthorizedErrorMessage  = "Unauthorized";

        public override bool TryHandle(Exception operationException, out Exception generatedException, CancellationToken cancellationToken = default)
        {
            var isHandled = base.TryHandle(operationException, out generatedException, cancellationToken);

            if (!isHandled)
            {
                // The order of these checks matters: the body is parsed only for HTTP exceptions,
                // and responseError is read only after parsing succeeds.
                if (operationException is HttpOperationException httpOperationException && TryGetResponseErrorFromException(httpOperationException, out var responseError) 
                    && ResponseErrorCode.BadRequestError.IsError(responseError.Code) && String.Equals(responseError.ErrorMessage, UnauthorizedErrorMessage, StringComparison.OrdinalIgnoreCase))
                {
                    isHandled = true;
                    // The original failure is kept as the inner exception.
                    generatedException = new InvalidCredentialsException(Strings.Login_Error_Text, operationException);
                }
            }

            return isHandled;
        }
    }
}
