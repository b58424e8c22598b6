/*
 * Declares an exception for delivery address failures, typed as both DomainException and
 * IUserFriendlyException.
 */
using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.Delivery
{
    public class DeliveryAddressException : DomainException, IUserFriendlyException
    {
        /// <summary>
        /// The inner exception is optional, and both arguments go unchanged to the base.
        /// </summary>
        public DeliveryAddressException(string message, Exception innerException = null) 
            : base(message, innerException)
        {
        }
    }
}
