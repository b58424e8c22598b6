using System;
using System.Reactive.Linq;
using FlexiMvvm.Collections;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.Navigation;
using Microsoft.Extensions.Logging;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RewardPoints
{
    /// <summary>
    /// Points page of the rewards tab; the user's loyalty balance is followed while the page is
    /// active, and each change rebuilds the page's rows.
    /// </summary>
    public class RewardPointsViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IRewardsNavigationService _rewardsNavigationService;
        private readonly IUserService _userService;
        private readonly IUserShortProfileService _userShortProfileService;
        private readonly IGetLoyaltyBalanceChangedCommand _getLoyaltyBalanceChangedCommand;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IRewardCardInteractor _rewardCardInteractor;
        private readonly IRewardsMediator _rewardsMediator;
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;

        public RewardPointsViewModel(
            INavigationService navigationService,
            IRewardsNavigationService rewardsNavigationService,
            IUserService userService,
            IUserShortProfileService userShortProfileService,
            IGetLoyaltyBalanceChangedCommand getLoyaltyBalanceChangedCommand,
            ISchedulerProvider schedulerProvider,
            IRewardCardInteractor rewardCardInteractor,
            IRewardsMediator rewardsMediator,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory)
        {
            _navigationService = navigationService;
            _rewardsNavigationService = rewardsNavigationService;
            _userService = userService;
            _userShortProfileService = userShortProfileService;
            _getLoyaltyBalanceChangedCommand = getLoyaltyBalanceChangedCommand;
            _schedulerProvider = schedulerProvider;
            _rewardCardInteractor = rewardCardInteractor;
            _rewardsMediator = rewardsMediator;
            _operationFactory = operationFactory;
            _logger = loggerFactory.CreateLogger<RewardPointsViewModel>();
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public ObservableCollection<IViewModel> RewardPointsItems { get; } = new ObservableCollection<IViewModel>();

        /// <summary>
        /// The latest balance, kept for the rows built from it.
        /// </summary>
        public LoyaltyBalance LoyaltyBalance { get; private set; }

        protected override void OnActivate()
        {
            base.OnActivate();

            _getLoyaltyBalanceChangedCommand.Invoke(forceUpdate: true)
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(balance => LoyaltyBalance = balance, error => _logger.LogWarning(error, "Loyalty balance not loaded."))
                .TrackBy(LifecycleDisposable);
        }
    }
}
