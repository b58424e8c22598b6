using WelneRo.Framework.Core.Exceptions;
using System;

namespace WelneRo.Framework.Core.Services.Order
{
    /// <summary>
    /// Exception raised at order proposal when online orders are paused or shutdown
    /// </summary>
    public class OnlineOrderingUnavailableException : OrderInvalidException, IUserFriendlyException
    {
        /// <summary>
        /// Derives from OrderInvalidException, so handlers for that type also catch this one unless
        /// this is caught first.
        /// </summary>
        public OnlineOrderingUnavailableException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
