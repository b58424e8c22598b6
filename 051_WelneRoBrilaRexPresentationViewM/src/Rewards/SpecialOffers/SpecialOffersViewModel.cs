/*
 * Keeps the special-offers list in step with the loyalty balance stream. Each activation
 * subscribes with a forced update, and each emission rebuilds the list. The list holds either one
 * card per offer, in the balance's order, or the shared empty-state view, and it always ends with
 * the promo-code footer. Until the first emission the list stays empty, since the constructor
 * builds no rows. Errors are only logged, and a successful result from a screen opened here
 * subscribes again.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using Microsoft.Extensions.Logging;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards.SpecialOffers
{
    /// <summary>
    /// Special offers page of the rewards tab: one card per offer of the user's balance, or the
    /// empty state, then the promo code row. The balance is followed while the page is active.
    /// </summary>
    public class SpecialOffersViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler, ILifecycleAwareViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IUserService _userService;
        private readonly IGetLoyaltyBalanceChangedCommand _getLoyaltyBalanceChangedCommand;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IRewardCardInteractor _rewardCardInteractor;
        private readonly ILogger _logger;

        public SpecialOffersViewModel(
            INavigationService navigationService,
            IUserService userService,
            IGetLoyaltyBalanceChangedCommand getLoyaltyBalanceChangedCommand,
            ISchedulerProvider schedulerProvider,
            IRewardCardInteractor rewardCardInteractor,
            ILoggerFactory loggerFactory)
        {
            _navigationService = navigationService;
            _userService = userService;
            _getLoyaltyBalanceChangedCommand = getLoyaltyBalanceChangedCommand;
            _schedulerProvider = schedulerProvider;
            _rewardCardInteractor = rewardCardInteractor;
            _logger = loggerFactory.CreateLogger<SpecialOffersViewModel>();

            // One instance is built here and reused by every rebuild that has no offers.
            EmptyStateViewModel = new AlternativeScreenStateComponentViewModel
            {
                Title = Strings.Rewards_SpecialOffers_EmptyState_Title_Text,
                Description = Strings.Rewards_SpecialOffers_EmptyState_Description_Text
            };
            // Hands this view model to the interactor that all offer cards built here share.
            _rewardCardInteractor.Initialize(this);
        }

        CancellationToken ILifecycleAwareViewModel.LifecycleCancellationToken => LifecycleCancellationToken;

        void ILifecycleAwareViewModel.OnActivate() => OnActivate();

        void ILifecycleAwareViewModel.OnDeactivate() => OnDeactivate();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public AlternativeScreenStateComponentViewModel EmptyStateViewModel { get; }

        public ObservableCollection<IViewModel> SpecialOffersItems { get; } = new ObservableCollection<IViewModel>();

        protected override void OnActivate()
        {
            base.OnActivate();

            FollowBalance();
        }

        private void FollowBalance()
        {
            // The balance is fetched on the task pool and handed to ShowItems on the dispatcher.
            // An error is only logged and ends that sequence, so the rows already shown stay.
            _getLoyaltyBalanceChangedCommand.Invoke(forceUpdate: true)
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(ShowItems, error => _logger.LogWarning(error, "Loyalty balance not loaded."))
                .TrackBy(LifecycleDisposable);
        }

        private void ShowItems(LoyaltyBalance loyaltyBalance)
        {
            var items = new ObservableCollection<IViewModel>();
            var offers = loyaltyBalance?.SpecialOffers;

            // A null balance, a null offers list and an empty offers list all show the empty
            // state, for example when a new member has no offers yet.
            if (offers is null || offers.Count == 0)
            {
                items.Add(EmptyStateViewModel);
            }
            else
            {
                // Offers keep the balance's order; unlike the reward cards on the points page,
                // they are not sorted here.
                items.AddRange(offers.Select(offer => new SpecialOfferItemViewModel(new SpecialOfferCardViewModel(
                    offer.Id, offer.Name, offer.Description, offer.ImageUrl, offer.EndDate, offer.DisplayEndDate, _rewardCardInteractor))));
            }

            // The footer is added in both branches, so the promo-code row sits below the empty
            // state as well as below the cards.
            items.Add(new SpecialOfferFooterItemViewModel(
                CommandProvider.Get(() => _navigationService.NavigateToAddPromoCode(this), "AddPromoCodeOrCouponCommand")));

            // The collection is swapped in whole, so cards from an earlier balance are dropped.
            SpecialOffersItems.ReplaceWith(items);
        }

        /// <summary>
        /// A new promo code or coupon may add offers, so the balance is asked for again.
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
