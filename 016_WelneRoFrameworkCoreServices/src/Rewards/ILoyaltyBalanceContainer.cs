using WelneRo.Framework.Core.Services.Rewards.Models;
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Rewards
{
    /// <summary>
    /// Holds the current loyalty balance and publishes each change through BalanceChanged.
    /// </summary>
    public interface ILoyaltyBalanceContainer
    {
        /// <summary>
        /// Observable to track rewards account changes.
        /// </summary>
        IObservable<LoyaltyBalance> BalanceChanged { get; }

        /// <summary>
        /// Retrieves current rewards account info.
        /// </summary>
        Task<LoyaltyBalance> GetLoyaltyBalanceAsync();

        /// <summary>
        /// Sets current rewards account info.
        /// </summary>
        /// <param name="sessionInfo">Rewards account info.</param>
        Task SetLoyaltyBalanceAsync(LoyaltyBalance sessionInfo);
    }
}
