/*
 * Turns an HTTP failure into the exception that check-in callers see. The base handler runs first
 * and fills in the generated exception and the return value. When the response error code counts
 * as a validation error, the generated exception is replaced by a LoyaltyException that carries
 * the server's message and wraps the original HTTP exception. The base result is returned in both
 * branches.
 */
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Models;
using JetBrains.Annotations;
using Microsoft.Rest;

namespace WelneRo.Framework.Core.Services.Loyalty
{
    public class CheckInBarcodeErrorResponseHandler : ErrorResponseHandler.ErrorResponseHandler
    {
        protected override bool TryHandleHttpOperationException(
            HttpOperationException httpOperationException,
            HttpOperationContext operationContext,
            [CanBeNull] out System.Exception generatedException)
        {
            var result = base.TryHandleHttpOperationException(httpOperationException, operationContext, out generatedException);
            if (ResponseErrorCode.ValidationError.IsError(operationContext.ResponseError.Code))
            {
                generatedException = new LoyaltyException(operationContext.ResponseError.Message, httpOperationException);
                return result;
            }

            return result;
        }
    }
}
