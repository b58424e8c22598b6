/*
 * Declares rewards history actions, including an asynchronous load of the loyalty history.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Framework.Presentation.Views.Rewards.RewardsHistory
{
    public interface IRewardsHistoryInteractor
    {
        void Initialize(RewardsHistoryViewModel viewModel);

        void Back();

        void ExploreMenu();

        /// <summary>
        /// Omitting the token passes default, which is CancellationToken.None.
        /// </summary>
        Task<LoyaltyHistory> GetRewardsHistoryAsync(CancellationToken cancellationToken = default);
    }
}
