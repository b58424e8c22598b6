/*
 * Backs the rewards history screen. It keeps the view model given to Initialize and uses it as the
 * source for navigating back or to the menu, and it fetches the loyalty history through the
 * history command.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Presentation.Views.Menu;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Rewards.RewardsHistory
{
    public class RewardsHistoryInteractor : IRewardsHistoryInteractor
    {
        private readonly IRewardsNavigationService _rewardNavigationService;
        private readonly IGetLoyaltyHistoryCommand _getLoyaltyHistoryCommand;
        private readonly IMenuNavigationService _menuNavigationService;
        /// <summary>
        /// Set by Initialize. Back and ExploreMenu both navigate from it, so Initialize has to run
        /// first.
        /// </summary>
        private RewardsHistoryViewModel _viewModel;

        public RewardsHistoryInteractor(IMenuNavigationService menuNavigationService,
            IRewardsNavigationService rewardNavigationService,
            IGetLoyaltyHistoryCommand getLoyaltyHistoryCommand)
        {
            _menuNavigationService = menuNavigationService;
            _rewardNavigationService = rewardNavigationService;
            _getLoyaltyHistoryCommand = getLoyaltyHistoryCommand;
        }
        
        public virtual void Initialize(RewardsHistoryViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public virtual void Back()
        {
            _rewardNavigationService.NavigateBack(_viewModel);
        }

        public async Task<LoyaltyHistory> GetRewardsHistoryAsync(CancellationToken cancellationToken = default)
        {
            // ConfigureAwait(false) lets this method's continuation run off the caller's context.
            // Callers that update the UI afterwards rely on their own await to return to that
            // context.
            return await _getLoyaltyHistoryCommand.InvokeAsync(default(CancellationToken)).ConfigureAwait(false);
        }

        /// <summary>
        /// Leaves the history screen for the menu, using the stored view model as the navigation
        /// source.
        /// </summary>
        public void ExploreMenu()
        {
            _menuNavigationService.NavigateToMenu(_viewModel);
        }
    }
}
