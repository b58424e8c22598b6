using System;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderPickupTime
{
    /// <summary>
    /// A request to set pickup time for the current order
    /// </summary>
    public class SetPickupTimeRequest
    {
        /// <summary>
        /// Leaves DemandedWhen at default(DateTime); use this constructor when no specific time is
        /// demanded.
        /// </summary>
        public SetPickupTimeRequest(string orderId, TimeMode timeMode)
        {
            OrderId = orderId;
            TimeMode = timeMode;
        }

        /// <summary>
        /// Use this constructor when a specific pickup time is demanded.
        /// </summary>
        public SetPickupTimeRequest(string orderId, TimeMode timeMode, DateTime demandedWhen)
        {
            OrderId = orderId;
            TimeMode = timeMode;
            DemandedWhen = demandedWhen;
        }

        /// <summary>
        /// The id of the order
        /// </summary>
        public string OrderId { get; }

        /// <summary>
        /// Mode that identifies either ASAP or Later selection
        /// when User presses Continue on Checkout page or Back
        /// button from OrderPickupTime page.
        /// </summary>
        public TimeMode TimeMode { get; }

        /// <summary>
        /// The time when the order should be ready for pickup
        /// (if the pickup time mode is "later" or "scheduled",
        /// i.e. we expect the pickup time to match the demanded
        /// value or fail explicitly)
        /// </summary>
        public DateTime DemandedWhen { get; }
    }
}
