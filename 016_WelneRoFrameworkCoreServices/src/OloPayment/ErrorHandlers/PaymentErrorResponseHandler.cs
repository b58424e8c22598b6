/*
 * Turns a failed payment operation's exception into a domain exception. The base handler gets the
 * first chance, and its answer is returned untouched. Otherwise only a PaymentErrorException is
 * mapped. Its PaymentError's Code and ErrorNumber pick among four exception types, and its
 * user-friendly text becomes the message. Every other exception yields false with no generated
 * exception.
 */
using System;
using System.Threading;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.OloPayment.Resources;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.Framework.Core.Services.OloPayment.ErrorHandlers
{
    public class PaymentErrorResponseHandler : IPaymentErrorResponseHandler
    {
        /// <summary>
        /// Two constants share the value 200: InvalidSumErrorCode is compared with Code, and
        /// OtherErrorNumber with ErrorNumber.
        /// </summary>
        private const int InvalidSumErrorCode = 200;
        private const int InvalidAdvanceTime = 206;
        private const int OtherErrorNumber = 200;
        private const string LoadBasketErrorMessage = "Could not load shopping basket";
        private readonly IErrorResponseHandler _baseErrorResponseHandler;

        public PaymentErrorResponseHandler(IErrorResponseHandler baseErrorHandler)
        {
            Guard.NotNull(baseErrorHandler, nameof(baseErrorHandler));

            _baseErrorResponseHandler = baseErrorHandler;
        }

        public bool TryHandle(Exception operationException, out Exception generatedException,
            CancellationToken cancellationToken = default)
        {
            if (_baseErrorResponseHandler.TryHandle(operationException, out generatedException, cancellationToken))
            {
                return true;
            }

            // Resets the out value the base handler may have set, so a false return from this
            // method never carries a stale exception.
            generatedException = null;

            try
            {
                if (operationException is PaymentErrorException paymentErrorException)
                {
                    var error = paymentErrorException.PaymentError;
                    var errorMessage = error?.GetUserFriendlyErrorMessage();
                    // Numbers 1 and 200 can produce a null or blank message, which is replaced
                    // here by the generic failure text.
                    errorMessage = string.IsNullOrWhiteSpace(errorMessage)
                        ? OloErrorStrings.Order_Submit_Failed_Text
                        : errorMessage;

                    // Branch order matters. For example, Code 200 with num 206 becomes
                    // InvalidOrderTimeException. Code 200 with num 200 and a message starting
                    // "could not load shopping basket" (compared ignoring case) becomes
                    // OrderNotFoundException. Any other Code 200 becomes
                    // InvalidAmountSumPaymentException, and everything else becomes
                    // PaymentException.
                    if (error.Code == InvalidSumErrorCode && error.ErrorNumber == InvalidAdvanceTime)
                    {
                        generatedException = new InvalidOrderTimeException(errorMessage, operationException);
                    }
                    else if (error.ErrorNumber == OtherErrorNumber && error.ErrorMessage != null
                                                                   && error.ErrorMessage.StartsWith(LoadBasketErrorMessage,
                                                                       StringComparison.OrdinalIgnoreCase))
                    {
                        // This branch uses the raw server message, not the friendly text.
                        generatedException = new OrderNotFoundException(error.ErrorMessage, operationException);
                    }
                    else if (error.Code == InvalidSumErrorCode)
                    {
                        generatedException = new InvalidAmountSumPaymentException(errorMessage, operationException);
                    }
                    else
                    {
                        generatedException = new PaymentException(errorMessage, operationException);
                    }

                    return true;
                }

                return false;
            }
            catch
            {
                generatedException = null;
                return false;
            }
        }
    }
}
