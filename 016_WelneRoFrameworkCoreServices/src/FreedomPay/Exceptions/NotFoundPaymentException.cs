/*
 * Declares a PaymentException subtype for a payment that was not found, and adds no members of its
 * own.
 */
using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.FreedomPay.Exceptions
{
    public class NotFoundPaymentException : PaymentException
    {
        /// <summary>
        /// If innerException is omitted, null is passed to the base constructor.
        /// </summary>
        public NotFoundPaymentException(string message, Exception innerException = null) : 
            base(message, innerException)
        {
        }
    }
}
