using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.Order
{
    /// <inheritdoc />
    /// <remarks>
    /// Base exception class for order related issues: sending the order to back-end server, adding a product, adding a reward, adding a promo code etc.
    /// <para>
    /// Since this is a domain exception, catching and handling a specific one is the most convenient approach compared to
    /// localizing an exception with an error code and preparing a user-friendly description for that code.
    /// </para>
    /// Every exception inheriting this class can be presented to the user, as long as they are not too
    /// technical. You can implement <see cref="IUserFriendlyException" /> and throw a different message for the user
    /// than the <c>Message</c> of this Exception.
    /// </remarks>
    public class OrderException : DomainException, IUserFriendlyException
    {
        /// <summary>
        /// Catching this covers every order exception here except BasketTransferException and
        /// PromoCodeException, which derive from DomainException. The inner exception defaults to
        /// null.
        /// </summary>
        public OrderException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
