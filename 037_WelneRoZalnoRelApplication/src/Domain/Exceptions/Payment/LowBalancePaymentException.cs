/*
 * Another PaymentException subtype; a handler that catches PaymentException or ApiException also
 * catches this one.
 */
using System;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions.Payment
{
    public class LowBalancePaymentException : PaymentException
    {
        public LowBalancePaymentException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
