/*
 * Turns a failed HTTP operation into a DeliveryAddressException when the server's recognised error
 * code is the delivery address error. The base handler always gets the first chance to map the
 * failure.
 */
using System;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Models;
using Microsoft.Rest;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Maps the platform's delivery address error code to a DeliveryAddressException carrying the
    /// server message.
    /// </summary>
    public class DeliveryErrorResponseHandler : ErrorResponseHandler.ErrorResponseHandler, IErrorResponseHandler
    {
        protected override bool TryHandleHttpOperationException(HttpOperationException httpOperationException, HttpOperationContext operationContext, out Exception generatedException)
        {
            var isError = base.TryHandleHttpOperationException(httpOperationException, operationContext, out generatedException);
            // Base mapping takes precedence. An unrecognised error never reaches the code check,
            // so the result is whatever the base reported.
            if (isError || !operationContext.IsErrorRecognized)
                return isError;

            if (ResponseErrorCode.DeliveryAddressError.IsError(operationContext.ResponseError.Code))
            {
                generatedException = new DeliveryAddressException(operationContext.ResponseError.Message, httpOperationException);
                return true;
            }

            // Only reached with isError false, so other codes stay unhandled.
            return isError;
        }
    }
}
