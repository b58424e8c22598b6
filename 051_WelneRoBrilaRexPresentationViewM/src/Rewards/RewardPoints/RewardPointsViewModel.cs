/*
 * Keeps the points page's rows in step with the loyalty balance stream. The constructor fills the
 * list at once with a null balance, so the fixed rows appear before any data arrives. Each
 * activation starts the radar and subscribes to balance changes, and every emission rebuilds the
 * whole list through ShowItems. A successful result from a screen opened here subscribes again
 * with a forced update. All subscriptions are tracked by LifecycleDisposable.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using FlexiMvvm.Collections;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.Navigation;
using Microsoft.Extensions.Logging;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RewardPoints
{
    /// <summary>
    /// Points page of the rewards tab: the points radar, the earn and promo code actions, one card
    /// per reward the points unlock (locked while the balance is short), the loyalty program link
    /// and the referral row. The balance is followed while the page is active and each change
    /// rebuilds the rows.
    /// </summary>
    public class RewardPointsViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler, ILifecycleAwareViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IRewardsNavigationService _rewardsNavigationService;
        private readonly IUserService _userService;
        private readonly IGetLoyaltyBalanceChangedCommand _getLoyaltyBalanceChangedCommand;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IRewardCardInteractor _rewardCardInteractor;
        private readonly IRewardsMediator _rewardsMediator;
        private readonly ILogger _logger;
        /// <summary>
        /// Created once and put into every rebuilt list, so the radar row keeps its own state
        /// across balance updates. It is re-initialised on each activation.
        /// </summary>
        private readonly RewardPointsRadarItemViewModel _radarItem;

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
            _getLoyaltyBalanceChangedCommand = getLoyaltyBalanceChangedCommand;
            _schedulerProvider = schedulerProvider;
            _rewardCardInteractor = rewardCardInteractor;
            _rewardsMediator = rewardsMediator;
            _logger = loggerFactory.CreateLogger<RewardPointsViewModel>();

            _radarItem = new RewardPointsRadarItemViewModel(operationFactory, loggerFactory, userShortProfileService, getLoyaltyBalanceChangedCommand, schedulerProvider);
            // Hands this view model to the interactor before any card exists, since every
            // RewardCardViewModel built here shares that one interactor.
            _rewardCardInteractor.Initialize(this);
            // With a null balance the rows are the radar, the actions, the loyalty program link
            // and the referral row, without cards or footer.
            ShowItems(null);
        }

        /// <summary>
        /// The explicit interface members forward to the protected base members, so a holder of
        /// this page as ILifecycleAwareViewModel can drive its lifecycle.
        /// </summary>
        CancellationToken ILifecycleAwareViewModel.LifecycleCancellationToken => LifecycleCancellationToken;

        void ILifecycleAwareViewModel.OnActivate() => OnActivate();

        void ILifecycleAwareViewModel.OnDeactivate() => OnDeactivate();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public ObservableCollection<IViewModel> RewardPointsItems { get; } = new ObservableCollection<IViewModel>();

        protected override void OnActivate()
        {
            base.OnActivate();

            // The radar gets this lifecycle's disposable, so its own subscriptions are tracked by
            // it.
            _radarItem.Init(LifecycleDisposable);
            FollowBalance();
        }

        private void FollowBalance()
        {
            // forceUpdate asks for a fresh balance. The work is subscribed on the task pool and
            // observed on the dispatcher, so ShowItems changes the bound collection on the UI
            // thread. An error is only logged: the rows already shown stay, and that Rx sequence
            // ends with the error.
            _getLoyaltyBalanceChangedCommand.Invoke(forceUpdate: true)
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(ShowItems, error => _logger.LogWarning(error, "Loyalty balance not loaded."))
                .TrackBy(LifecycleDisposable);
        }

        /// <summary>
        /// Without a balance (not loaded yet) the page shows no reward cards.
        /// </summary>
        private void ShowItems(LoyaltyBalance loyaltyBalance)
        {
            // Either level may be null, and a missing value counts as zero points. Cards are built
            // only when the rewards list itself is present.
            var currentPoints = loyaltyBalance?.AccountBalance?.LoyaltyPoints ?? 0;
            var items = new ObservableCollection<IViewModel>
            {
                _radarItem,
                new RewardActionsItemViewModel(
                    CommandProvider.Get(() => _rewardsNavigationService.NavigateToEarnPoints(this), "EarnPointsCommand"),
                    CommandProvider.Get(() => _navigationService.NavigateToAddPromoCode(this), "AddPromoCodeCommand"))
            };

            if (loyaltyBalance?.UnlockableRewards != null)
            {
                // Cheapest first: costs 300, 100 and 200 give cards in the order 100, 200, 300.
                // OrderBy is stable, so rewards with equal costs keep the order the balance lists
                // them in.
                items.AddRange(loyaltyBalance.UnlockableRewards
                    .OrderBy(reward => reward.PointsToUnlock)
                    .Select(reward => new RewardItemViewModel(new RewardCardViewModel(reward, currentPoints, _rewardCardInteractor))));
                // The footer depends only on the list being non-null, so an empty rewards list
                // still adds a footer with no cards above it.
                items.Add(new RewardFooterItemViewModel());
            }

            items.Add(new LoyaltyProgramActionsItemViewModel(
                CommandProvider.Get(() => _navigationService.NavigateToLoyaltyProgramDetails(this), "OpenLoyaltyProgramCommand")));
            items.Add(new ReferralCodeItemViewModel(
                CommandProvider.Get(() => _rewardsNavigationService.NavigateToReferFriend(this), "SendReferralCodeCommand")));

            // The collection is rebuilt and swapped in whole, so card view models from an earlier
            // balance are dropped rather than updated.
            RewardPointsItems.ReplaceWith(items);
        }

        /// <summary>
        /// A promo code or a redeemed reward changes the balance, so it is asked for again.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            if (resultCode == ResultCode.Ok)
            {
                // The new subscription is tracked by LifecycleDisposable in the same way as the
                // one made on activation.
                FollowBalance();
            }
        }
    }
}
