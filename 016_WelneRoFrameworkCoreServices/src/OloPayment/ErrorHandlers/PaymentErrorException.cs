/*
 * Wraps a PaymentError for the handler; the base message gets its ErrorMessage, or null when the
 * error is null.
 */
using System;

namespace WelneRo.Framework.Core.Services.OloPayment.ErrorHandlers
{
    public class PaymentErrorException : Exception
    {
        public PaymentErrorException(PaymentError paymentError) : base(paymentError?.ErrorMessage) { PaymentError = paymentError; }

        public PaymentError PaymentError { get; private set; }
    }
}
