using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.Order
{
    /// <inheritdoc cref="OrderException" />
    /// <summary>
    /// Exception to be raised at order proposal time, when proposal parameters are already known and invalidate the order.
    /// This exception is a flag that the app can try to download data to correct the proposal parameters.
    /// </summary>
    public class OrderInvalidException : OrderException, IUserFriendlyException
    {
        /// <summary>
        /// OnlineOrderingUnavailableException and OrderProductInvalidException derive from this, so
        /// catch them before this type to tell them apart.
        /// </summary>
        public OrderInvalidException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
