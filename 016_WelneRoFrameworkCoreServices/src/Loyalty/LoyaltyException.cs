/*
 * Loyalty exception type that is a DomainException and also implements IUserFriendlyException.
 */
using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.Loyalty
{
    public class LoyaltyException : DomainException, IUserFriendlyException
    {
        /// <summary>
        /// innerException defaults to null, so a message alone is enough.
        /// </summary>
        public LoyaltyException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
