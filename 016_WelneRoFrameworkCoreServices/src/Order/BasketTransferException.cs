/*
 * Marks a failed basket transfer as a domain error that can be shown to the user.
 */
using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.Order
{
    /// <summary>
    /// This class derives from DomainException, not OrderException, so OrderException handlers do
    /// not catch it.
    /// </summary>
    public class BasketTransferException : DomainException, IUserFriendlyException
    {
        public BasketTransferException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
