/*
 * Turns failed order-related HTTP calls into order-specific exceptions. The base handler runs
 * first and proposes an exception, and this override may then replace it. A base validation error
 * becomes an OrderException, and a recognized internal-server error becomes an OrderException with
 * a fallback message. Otherwise, only for recognized errors the base left unhandled, the response
 * code picks a specific exception type.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Models;
using WelneRo.Framework.Core.Services.OloPayment;
using WelneRo.Framework.Core.Services.OloPayment.ErrorHandlers;
using Microsoft.Rest;
using ValidationException = WelneRo.Framework.Core.Exceptions.ValidationException;

namespace WelneRo.Framework.Core.Services.Order
{
    public class OrderErrorResponseHandler : ErrorResponseHandler.ErrorResponseHandler, IOrderErrorResponseHandler
    {
        /// <summary>
        /// Returns whether the error counts as handled, and generatedException carries the
        /// exception to raise. The order of checks matters: the first two rewrites apply even when
        /// the base already handled the error, while the code table below is reached only for
        /// recognized errors the base did not handle.
        /// </summary>
        protected override bool TryHandleHttpOperationException(HttpOperationException httpOperationException, HttpOperationContext operationContext, out Exception generatedException)
        {
            var isError = base.TryHandleHttpOperationException(httpOperationException, operationContext, out generatedException);

            // If it's validation exception from PlatformAPI convert it to OrderException to properly display error message
            if (generatedException is ValidationException validationException && validationException.IsBaseValidateError(out var errorMessage))
            {
                // The original validation exception becomes the inner exception, and the base's
                // handled flag is returned unchanged.
                generatedException = new OrderException(errorMessage, validationException);
                return isError;
            }

            if (operationContext.IsErrorRecognized && ResponseErrorCode.InternalServerError.IsError(operationContext.ResponseError.Code))
            {
                // A null or empty server message falls back to the generic localized text.
                var errorText = string.IsNullOrEmpty(operationContext.ResponseError.Message)
                    ? Strings.Exception_Generic_Message
                    : operationContext.ResponseError.Message;

                // Wraps whatever the base produced, which is null when the base built nothing.
                generatedException = new OrderException(errorText, generatedException);
                return isError;
            }

            // Errors the base already handled keep its result, and unrecognized responses have no
            // code to inspect, so both leave here.
            if (isError || !operationContext.IsErrorRecognized)
                return isError;

            // Each code below maps to one exception type and marks the error handled. The reward
            // error uses a localized text instead of the server message and keeps the code.
            if (ResponseErrorCode.RewardError.IsError(operationContext.ResponseError.Code))
            {
                generatedException = new ValidationException(Strings.Exception_Order_Checkout_Invalid_Reward_Error_Text, operationContext.ResponseError.Code, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.OrderNotFoundError.IsError(operationContext.ResponseError.Code))
            {
                // Passing the HTTP exception lets OrderNotFoundException mark the order expired
                // when the response status is 404.
                generatedException = new OrderNotFoundException(operationContext.ResponseError.Message, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.ProductError.IsError(operationContext.ResponseError.Code))
            {
                generatedException = new OrderProductInvalidException(operationContext.ResponseError.Message, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.OptionError.IsError(operationContext.ResponseError.Code))
            {
                generatedException = new OrderException(operationContext.ResponseError.Message, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.ProductNotFoundError.IsError(operationContext.ResponseError.Code))
            {
                generatedException = new OrderException(operationContext.ResponseError.Message, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.CartNotValidError.IsError(operationContext.ResponseError.Code))
            {
                generatedException = new OrderInvalidException(operationContext.ResponseError.Message, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.PickupTimeNotValidError.IsError(operationContext.ResponseError.Code))
            {
                generatedException = new InvalidOrderTimeException(operationContext.ResponseError.Message, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.PromocodeNotValidError.IsError(operationContext.ResponseError.Code))
            {
                generatedException = new PromoCodeException(operationContext.ResponseError.Message, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.UpSellNotValidError.IsError(operationContext.ResponseError.Code))
            {
                generatedException = new OrderException(operationContext.ResponseError.Message, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.OnlineOrderingUnavailableError.IsError(operationContext.ResponseError.Code))
            {
                generatedException = new OnlineOrderingUnavailableException(operationContext.ResponseError.Message, httpOperationException);
                return true;
            }

            // A recognized code with no match here keeps the base result, which is false at this
            // point.
            return isError;
        }
    }
}
