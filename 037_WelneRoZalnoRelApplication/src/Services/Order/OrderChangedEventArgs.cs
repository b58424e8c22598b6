using System;

namespace WelneRo.ZalnoRel.Application.Services.Order
{
    /// <summary>
    /// Event arguments for the cart changed event
    /// </summary>
    public class OrderChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Item count carried with a cart change notification.
        /// </summary>
        public int ItemsCount { get; set; }
    }
}
