/*
 * Lets a loyalty points view model navigate and reload through a lifecycle view model and a load
 * delegate that Initialize registers. NavigateToHowItWorks navigates from that view model, and
 * Refresh starts the delegate without awaiting it. Both depend on Initialize having been called
 * first.
 */
using WelneRo.Framework;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using FlexiMvvm.ViewModels;
using System;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.LoyaltyPoints
{
    public class LoyaltyMediator : ILoyaltyMediator
    {
        private readonly INavigationService _navigationService;
        private Func<Task>? _loadLoyaltyInfo;
        private ILifecycleViewModel? _viewModel;

        public LoyaltyMediator(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public void NavigateToHowItWorks(RewardsDescriptionParameters parameters)
        {
            _navigationService.NavigateToRewardsDescription(_viewModel, parameters);
        }

        public void Initialize(ILifecycleViewModel viewModel, Func<Task> loadLoyaltyInfo)
        {
            _viewModel = viewModel;
            _loadLoyaltyInfo = loadLoyaltyInfo;
        }

        /// <summary>
        /// Before Initialize, the delegate is null and this call does nothing.
        /// </summary>
        public void Refresh() => _loadLoyaltyInfo?.Invoke().FireAndForget();
    }
}
