using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.ApplicationContext;

namespace WelneRo.Framework.Core.Services.ComboBundle
{
    /// <summary>
    /// Represents container for combo bundle state which ensures thread safety and propagates state changes.
    /// </summary>
    public interface IComboBundleContainer
    {
        /// <summary>
        /// Propagates combo bundle state change notifications to all subscribers.
        /// </summary>
        IObservable<ComboBundleState> ComboBundleChanged { get; }

        /// <summary>
        /// Gets current combo bundle state available inside thread safety context.
        /// </summary>
        /// <returns>Task.</returns>
        Task<ComboBundleState> GetComboBundleStateAsync();

        /// <summary>
        /// Sets current combo bundle state inside thread safety context.
        /// </summary>
        /// <param name="comboBundle">New combo bundle state.</param>
        /// <returns>Task.</returns>
        Task SetComboBundleStateAsync(ComboBundleState comboBundle);

        /// <summary>
        /// Updates current combo bundle item state with new current item identifier.
        /// </summary>
        /// <param name="currentItemId">New current item identifier.</param>
        void UpdateCurrentItem(string currentItemId);

        /// <summary>
        /// Gets current combo bundle item state.
        /// </summary>
        /// <returns>Current combot bundle item</returns>
        ComboBundleItem GetCurrentItem();
    }
}
