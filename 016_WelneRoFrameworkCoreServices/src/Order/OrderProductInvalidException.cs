using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.Order
{
    /// <inheritdoc cref="OrderInvalidException" />
    /// <summary>
    /// Exception raised when a basket has one or more incompatible products with current fulfillment, proposal time or selected restaurant.
    /// </summary>
    public class OrderProductInvalidException : OrderInvalidException, IUserFriendlyException
    {
        /// <summary>
        /// A catch of OrderInvalidException or OrderException also takes this one, so catch this
        /// type before those.
        /// </summary>
        public OrderProductInvalidException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
