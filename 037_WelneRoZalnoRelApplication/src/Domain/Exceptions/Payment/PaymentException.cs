/*
 * ApiException subtype from which LowBalancePaymentException and InvalidAmountSumPaymentException
 * derive.
 */
using System;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions.Payment
{
    public class PaymentException : ApiException
    {
        public PaymentException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
