/*
 * Turns an HttpOperationException from the order API into an order or cart exception. The base
 * handler runs first, and its result stays unless one of two overrides applies: a base validation
 * error, or a response code of 500. The response error is then read from the exception. Only when
 * the base handler did not handle the error, and a response error could be read, is its code
 * matched against the known order codes. Codes are compared with ResponseErrorCode.IsError, which
 * is a whole-string match that ignores case.
 */
using System;
using System.Collections.Generic;
using Microsoft.Rest;
using ValidationException = WelneRo.ZalnoRel.Application.Domain.Exceptions.ValidationException;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Domain.Exceptions.Order;
using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;
using WelneRo.ZalnoRel.Application.Services.Models;
using WelneRo.ZalnoRel.Common.Resources;
namespace WelneRo.ZalnoRel.Application.Services.Order.ErrorHandlers
{
    /// <summary>
    /// Class to generically handle order service errors from both new code and migrated code.
    /// </summary>
    public class OrderErrorResponseHandler : ErrorResponseHandler, IOrderErrorResponseHandler
    {
        /// <summary>
        /// Tries to handle the HttpOperationException and generate an exception based on the response.
        /// </summary>
        /// <param name="httpOperationException">HttpOperationException that was raised in Api.</param>
        /// <param name="generatedException">Output parameter to set the generated exception from the Http error.</param>
        /// <returns>True if the HttpOperationException could be handled, false if not handled.</returns>
        /// <inheritdoc cref="ErrorResponseHandler.TryHandleHttpOperationException(HttpOperationException, out Exception)"/>
        protected override bool TryHandleHttpOperationException(
            HttpOperationException httpOperationException,
            out Exception generatedException)
        {
            var isHandle = base.TryHandleHttpOperationException(httpOperationException, out generatedException);

            // A ValidationException from the base handler that carries a base validation error is
            // wrapped in a CartException. The original exception becomes its inner exception, and
            // the base handler's result is returned unchanged.
            if (generatedException is ValidationException validationException && validationException.IsBaseValidateError(out var validationError))
            {
                generatedException = new CartException(validationError, validationException);
                return isHandle;
            }

            // responseError is used below only when this call returns true.
            var isGetResponse = TryGetResponseErrorFromException(httpOperationException, out var responseError);
            // Only the exact code "500" matches here, so a code such as "500.1" falls through to
            // the later checks.
            if (isGetResponse && ResponseErrorCode.InternalServerError.IsError(responseError.Code))
            {
                generatedException = new CartException(Strings.UserError_Dialog_Message_Generic, generatedException);
                return isHandle;
            }

            // The base handler's result takes precedence over the specific code mapping below. If
            // the response body gave no error code, there is nothing to match, so this returns as
            // well.
            if (isHandle || !isGetResponse)
            {
                return isHandle;
            }

            // A reward error shows fixed localized text rather than the server's message. Both
            // dictionaries are passed empty.
            if (ResponseErrorCode.RewardError.IsError(responseError.Code))
            {
                generatedException = new ValidationException(Strings.Order_Checkout_Invalid_Reward_Error_Text, responseError.Code, new Dictionary<string, string>(), new Dictionary<string, string>(), httpOperationException);
                return true;
            }

            _ = httpOperationException.Response;

            // Each check matches the whole code string, so "400.1" and "400.11" go to different
            // branches.
            if (ResponseErrorCode.OrderNotFoundError.IsError(responseError.Code))
            {
                generatedException = new CartNotFoundException(responseError.ErrorMessage, httpOperationException);
                return true;
            }

            // Product, option and product-not-found codes ("400.2", "400.3", "404.1") all become a
            // CartException that carries the server's message.
            if (ResponseErrorCode.ProductError.IsError(responseError.Code))
            {
                generatedException = new CartException(responseError.ErrorMessage, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.OptionError.IsError(responseError.Code))
            {
                generatedException = new CartException(responseError.ErrorMessage, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.ProductNotFoundError.IsError(responseError.Code))
            {
                generatedException = new CartException(responseError.ErrorMessage, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.CartNotValidError.IsError(responseError.Code))
            {
                generatedException = new InvalidCartException(responseError.ErrorMessage, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.PickupTimeNotValidError.IsError(responseError.Code))
            {
                generatedException = new InvalidOrderTimeException(responseError.ErrorMessage, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.PromocodeNotValidError.IsError(responseError.Code))
            {
                generatedException = new PromoCodeException(responseError.ErrorMessage, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.TipsNotValidError.IsError(responseError.Code))
            {
                generatedException = new TipsCodeException(responseError.ErrorMessage, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.DeliveryAddressValidError.IsError(responseError.Code))
            {
                generatedException = new DeliverAddressException(responseError.ErrorMessage, httpOperationException);
                return true;
            }

            if (ResponseErrorCode.UpSellNotValidError.IsError(responseError.Code))
            {
                generatedException = new OrderException(responseError.ErrorMessage, httpOperationException);
                return true;
            }

            // By this point isHandle is always false, because a true value returned earlier. An
            // unmatched code therefore reports the error as unhandled and leaves the base
            // handler's exception in place.
            return isHandle;
        }
    }
}
