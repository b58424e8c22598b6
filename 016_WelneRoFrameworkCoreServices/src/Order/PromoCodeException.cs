/*
 * User-friendly domain error for promo codes, outside the OrderException hierarchy.
 */
using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.Order
{
    public class PromoCodeException : DomainException, IUserFriendlyException
    {
        /// <summary>
        /// The inner exception has no default and must be passed.
        /// </summary>
        public PromoCodeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
