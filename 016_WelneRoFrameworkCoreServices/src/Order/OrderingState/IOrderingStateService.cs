using WelneRo.Framework.Core.Services.Locations;
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    /// <summary>
    /// Holds the ordering state for the current brand; after account login,
    /// EnsureOrderConfigurationAsync updates the real order, and its overload supplies a fallback
    /// delivery mode and location to use.
    /// </summary>
    public interface IOrderingStateService
    {
        /// <summary>
        /// Observable to track ordering state changes.
        /// </summary>
        IObservable<OrderingState> OrderingStateChanged { get; }

        /// <summary>
        /// Retrieves ordering state for current brand.
        /// </summary>
        Task<OrderingState> GetValueAsync();

        /// <summary>
        /// Cleans ordering state for current brand.
        /// </summary>
        Task CleanUpAsync();

        /// <summary>
        /// Updates real order after account login.
        /// </summary>
        /// <returns>Updated ordering state.</returns>
        Task<OrderingState> EnsureOrderConfigurationAsync();

        /// <summary>
        /// Updates real order after account login.
        /// </summary>
        /// <param name="fallbackDeliveryMode">Fallback delivery mode.</param>
        /// <param name="fallbackLocationId">Fallback location.</param>
        /// <returns>Updated ordering state.</returns>
        Task<OrderingState> EnsureOrderConfigurationAsync(DeliveryMode fallbackDeliveryMode, long fallbackLocationId);
    }
}
