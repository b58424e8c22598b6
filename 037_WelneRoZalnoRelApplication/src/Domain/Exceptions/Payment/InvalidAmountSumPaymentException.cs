/*
 * PaymentException subtype, so it is also an ApiException and is user-friendly through that chain.
 */
using System;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions.Payment
{
    public class InvalidAmountSumPaymentException : PaymentException
    {
        public InvalidAmountSumPaymentException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
