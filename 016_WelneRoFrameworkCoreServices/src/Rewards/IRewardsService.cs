using WelneRo.Framework.Core.Services.Rewards.Models;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Rewards
{
    /// <summary>
    /// Exposes the loyalty balance and a stream of its changes; GetRewardsInfo returns balance plus
    /// assigned rewards.
    /// </summary>
    public interface IRewardsService
    {
        /// <summary>
        /// Observable to track user rewards account changes.
        /// </summary>
        IObservable<LoyaltyBalance> LoyaltyBalanceChanged { get; }
        
        /// <summary>
        /// Retrieves rewards balance and various rewards assigned to the account.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<LoyaltyBalance> GetRewardsInfo(CancellationToken cancellationToken = default);
    }
}
