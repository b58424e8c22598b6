/*
 * Adds loyalty handling on top of the shared error response handling. After the base handler maps
 * an exception, a validation error that reports a base validation message is replaced by a
 * LoyaltyException carrying that message and the validation exception.
 */
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;
using System;
using System.Threading;

namespace WelneRo.ZalnoRel.Application.Services.Loyalty.ErrorHandlers
{
    public class LoyaltyErrorResponseHandler : ErrorResponseHandler, ILoyaltyErrorResponseHandler
    {
        public override bool TryHandle(Exception operationException, out Exception generatedException, CancellationToken cancellationToken = default)
        {
            // The handled flag from the base class is returned unchanged whether or not the
            // exception is replaced.
            var isHandled = base.TryHandle(operationException, out generatedException, cancellationToken);
            if (generatedException is ValidationException validationException
                && validationException.IsBaseValidateError(out var messageError)
            )
            {
                generatedException = new LoyaltyException(messageError, validationException);
                return isHandled;
            }

            return isHandled;
        }
    }
}
