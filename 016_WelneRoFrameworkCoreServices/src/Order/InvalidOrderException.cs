using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.Order
{
    /// <inheritdoc cref="OrderException" />
    /// <summary>
    /// Exception to be raised when current order has errors which prevent it from being sent to backend.
    /// You should show a generic message to the user, because there is nothing that person can do to correct the error.
    /// <c>"Something went wrong. Please try again."</c>
    /// </summary>
    public class InvalidOrderException : OrderException, IUserFriendlyException
    {
        /// <summary>
        /// Differs from OrderInvalidException. This derives from OrderException directly, so a
        /// handler for OrderInvalidException does not catch it.
        /// </summary>
        public InvalidOrderException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
