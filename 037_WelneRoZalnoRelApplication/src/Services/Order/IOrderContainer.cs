using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models;

namespace WelneRo.ZalnoRel.Application.Services.Order
{
    /// <summary>
    /// <see cref="IOrderContainer"/>
    /// </summary>
    public interface IOrderContainer
    {
        /// <summary>
        /// Notifies about cart changes
        /// </summary>
        IObservable<Cart> CartChanged { get; }

        /// <summary>
        /// Retrieves order info from the persist storage
        /// </summary>
        Task InitializeAsync();

        /// <summary>
        /// Get Cart Id
        /// </summary>
        /// <returns></returns>
        Task<string> GetCartIdAsync();

        /// <summary>
        /// Set cart Id.
        /// </summary>
        /// <param name="cartId">Id of Cart</param>
        /// <param name="persist">Save cartId to persist storage</param>
        /// <returns></returns>
        Task SetCartIdAsync(string cartId, bool persist);

        /// <summary>
        /// Set cart info
        /// </summary>
        /// <param name="cart"><see cref="Cart"/></param>
        /// <param name="persist">Save cart to persist storage</param>
        /// <returns></returns>
        Task SetCartAsync(Cart cart, bool persist);

        /// <summary>
        /// Get Cart info
        /// </summary>
        /// <returns><see cref="Cart"/></returns>
        Task<Cart> GetCartAsync();

        /// <summary>
        /// Checks if CartId is created
        /// </summary>
        /// <returns>Cart id <see langword="null"/></returns>
        Task<bool> IsCartIdCreatedAsync();

        /// <summary>
        /// Deletes order info (basket model, e.g. cart id, offers etc.) from memory and persists
        /// </summary>
        /// <returns><see langword="task"/></returns>
        Task DeleteOrderInfoAsync();

        /// <summary>
        /// Get Tip info
        /// </summary>
        Task<TipInfo> GetTipInfoAsync();

        /// <summary>
        /// Set Tip Info
        /// </summary>
        /// <param name="tipInfo"></param>
        Task SetTipInfoAsync(TipInfo tipInfo);

        /// <summary>
        /// Returns particular user all applied rewards model
        /// </summary>
        Task<IReadOnlyCollection<RewardModel>> GetRewardsAsync();

        /// <summary>
        /// Set user rewards
        /// </summary>
        /// <param name="rewards">Rewards collection</param>
        Task SetRewardsAsync(IEnumerable<RewardModel> rewards);

        /// <summary>
        /// Checks if upsells are already shown
        /// </summary>
        /// <returns>True if upsells are already shown, false otherwise</returns>
        Task<bool> AreUpsellsAlreadyShownAsync();

        /// <summary>
        /// Mark upsell as already shown
        /// </summary>
        /// <param name="shown">Shown status</param>
        Task MarkUpsellsAsAlreadyShownAsync(bool shown);

        /// <summary>
        /// Sets the user pickup time wanted
        /// </summary>
        /// <param name="timeWanted">Time wanted by user</param>
        Task SetUserPickupTimeWantedAsync(UserPickupTimeWanted timeWanted);

        /// <summary>
        /// Gets the user pickup time wanted
        /// </summary>
        /// <returns>Time wanted by user</returns>
        Task<UserPickupTimeWanted> GetUserPickupTimeWantedAsync();

        /// <summary>
        /// Adds upsell item id
        /// </summary>
        /// <param name="id">Id to be added</param>
        Task AddUpsellItemIdAsync(long id);

        /// <summary>
        /// Removes upsell item id
        /// </summary>
        /// <param name="id">Id to be removed</param>
        Task RemoveUpsellItemIdAsync(long id);

        /// <summary>
        /// Retrieves the list of upsell ids
        /// </summary>
        /// <returns>List of ids</returns>
        Task<List<long>> GetUpsellItemIdsAsync();

        /// <summary>
        /// Removes all upsell item ids
        /// </summary>
        Task RemoveAllUpsellItemIds();
    }
}
