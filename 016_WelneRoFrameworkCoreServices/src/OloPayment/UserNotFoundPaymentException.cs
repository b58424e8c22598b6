/*
 * A PaymentException subtype that callers can catch apart from other payment errors.
 */
using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.OloPayment
{
    public class UserNotFoundPaymentException : PaymentException
    {
        /// <summary>
        /// Both arguments go straight to the base constructor, and the inner exception can be
        /// omitted.
        /// </summary>
        public UserNotFoundPaymentException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
