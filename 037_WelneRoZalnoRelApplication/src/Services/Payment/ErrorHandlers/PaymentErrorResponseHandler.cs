/*
 * Turns failed payment HTTP responses into payment exceptions. The base error handler runs first,
 * and its result is kept when it handles the error. Otherwise the response body is parsed as a
 * PaymentError and mapped to an amount-sum, low-balance or general payment exception, each
 * wrapping the base exception. An empty body, or any failure while parsing, leaves the error
 * unhandled.
 */
using System;
using WelneRo.Framework.Core;
using WelneRo.ZalnoRel.Application.Domain.Exceptions.Payment;
using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;
using WelneRo.ZalnoRel.Common;
using WelneRo.ZalnoRel.Common.Resources;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Services.Payment.ErrorHandlers
{
    public class PaymentErrorResponseHandler : ErrorResponseHandler, IPaymentErrorResponseHandler
    {
        private readonly JsonSerializerSettings _jsonSerializerSettings;

        public PaymentErrorResponseHandler()
        {
            // Settings used to read the error body: ISO dates taken as UTC, nulls ignored,
            // reference loops skipped, and ISO 8601 durations converted to TimeSpan.
            _jsonSerializerSettings = new JsonSerializerSettings
            {
                Formatting = Formatting.Indented,
                DateFormatHandling = DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                ContractResolver = new ReadOnlyJsonContractResolver(),
                Converters = { new Iso8601TimeSpanConverter() }
            };
        }

        protected override bool TryHandleHttpOperationException(HttpOperationException httpOperationException, out Exception generatedException)
        {
            // The base result comes first; this handler only adds cases for errors the base left
            // unhandled.
            var handled = base.TryHandleHttpOperationException(httpOperationException, out var baseGeneratedException);
            generatedException = baseGeneratedException;

            if (!handled)
            {
                try
                {
                    var responseContent = httpOperationException.Response?.Content;

                    // A blank body skips the parsing, so the result stays unhandled with whatever
                    // exception the base produced.
                    if (!string.IsNullOrWhiteSpace(responseContent))
                    {
                        var paymentError = SafeJsonConvert.DeserializeObject<PaymentError>(responseContent, _jsonSerializerSettings);

                        // The amount-sum check runs before the low-balance check, so an error
                        // matching both becomes an InvalidAmountSumPaymentException.
                        if (paymentError != null && paymentError.IsAmountSumError())
                        {
                            generatedException = new InvalidAmountSumPaymentException(paymentError?.GetUserFriendlyErrorMessage() ?? Strings.UserError_Dialog_Message_Generic, baseGeneratedException);
                        }
                        else if (paymentError != null && paymentError.IsLowBalance())
                        {
                            generatedException = new LowBalancePaymentException(paymentError?.GetUserFriendlyErrorMessage() ?? Strings.UserError_Dialog_Message_Generic, baseGeneratedException);
                        }
                        else
                        {
                            // Also covers a body that parses to null: it still yields a
                            // PaymentException with the generic user message, and the error counts
                            // as handled.
                            generatedException = new PaymentException(paymentError?.GetUserFriendlyErrorMessage() ?? Strings.UserError_Dialog_Message_Generic, baseGeneratedException);
                        }

                        handled = true;
                    }
                }
                catch
                {
                    // Any exception thrown while reading or mapping the body makes the result
                    // unhandled with no exception, dropping the base one.
                    generatedException = null;
                    handled = false;
                }
            }

            return handled;
        }
    }
}
