using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    /// <summary>
    /// Stores the default order mode and publishes changes through DefaultOrderModeChanged.
    /// </summary>
    public interface IDefaultOrderModeContainer
    {
        /// <summary>
        /// Observable to track default order mode.
        /// </summary>
        IObservable<OrderModeParams> DefaultOrderModeChanged { get; }

        /// <summary>
        /// Retrieves default order mode.
        /// </summary>
        Task<OrderModeParams> GetAsync();

        /// <summary>
        /// Updates default order mode.
        /// </summary>
        /// <param name="orderingState">New state to save.</param>
        Task SetAsync(OrderModeParams orderingState);

        /// <summary>
        /// Cleans up default order mode for current brand.
        /// </summary>
        Task CleanUpAsync();
    }
}
