/*
 * Builds the rewards list in InitializeAsync and rebuilds it from every loyalty balance received
 * while the screen is active. InitializeAsync binds the reward-card interactor and the order bar,
 * then checks for a guest. For a member it loads the short profile to create the header, shows the
 * list without offers, replays any balance that came early, and only then looks up a requested
 * offer. OnActivate feeds ordering-state changes to the order bar for everyone, and for members it
 * also subscribes to the balance. _header, _balanceBeforeHeader and _isGuest are the state shared
 * between these paths.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Rewards;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.EmptyState;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Common.Resources;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.LoyaltyBar;
using EmptyStateFactory = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateFactory;
using EmptyStateImage = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateImage;

namespace WelneRo.Mitenex.Presentation.ViewModels.Rewards
{
    /// <summary>
    /// The rewards screen as one list: for a member the points header, the earn/redeem/use
    /// buttons, the offers (or an empty row), the offers footer and the refer-a-friend row; for a
    /// guest a single row inviting them to sign up. Rows follow the loyalty balance while the
    /// screen is active. A reward named in the parameters opens its details straight away.
    /// </summary>
    public class RewardsViewModel : LifecycleViewModelBase<RewardsParameters>, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler, ILifecycleAwareViewModel
    {
        private readonly IGetLoyaltyBalanceChangedCommand _getLoyaltyBalanceChangedCommand;
        private readonly INavigationService _navigationService;
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly IRewardsNavigationService _rewardsNavigationService;
        private readonly IRewardsService _rewardsService;
        private readonly IUserService _userService;
        private readonly IUserShortProfileService _userShortProfileService;
        private readonly IOrderingStateService _orderingStateService;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IRewardCardInteractor _rewardCardInteractor;
        private readonly ILogger _logger;

        /// <summary>
        /// Null until InitializeAsync has loaded the profile. UpdateLoyaltyBalance treats null as
        /// meaning the list is not built yet.
        /// </summary>
        private RewardsHeaderViewModel _header;
        /// <summary>
        /// Holds the latest balance that arrived before the header existed. A later early balance
        /// overwrites it, and InitializeAsync applies it once the header is made.
        /// </summary>
        private LoyaltyBalance _balanceBeforeHeader;
        /// <summary>
        /// Read by OnActivate; it stays false until InitializeAsync sets it.
        /// </summary>
        private bool _isGuest;

        public RewardsViewModel(
            IGetLoyaltyBalanceChangedCommand getLoyaltyBalanceChangedCommand,
            INavigationService navigationService,
            IOrderingNavigationService orderingNavigationService,
            IRewardsNavigationService rewardsNavigationService,
            IUserService userService,
            IUserShortProfileService userShortProfileService,
            IGeolocationService geolocationService,
            IUserInteractionService userInteractionService,
            IRewardsService rewardsService,
            IOrderingStateService orderingStateService,
            IOperationFactory operationFactory,
            ISchedulerProvider schedulerProvider,
            ILoggerFactory loggerFactory,
            IRewardCardInteractor rewardCardInteractor,
            IOrderBarInteractor orderBarInteractor)
        {
            _getLoyaltyBalanceChangedCommand = getLoyaltyBalanceChangedCommand;
            _navigationService = navigationService;
            _orderingNavigationService = orderingNavigationService;
            _rewardsNavigationService = rewardsNavigationService;
            _rewardsService = rewardsService;
            _userService = userService;
            _userShortProfileService = userShortProfileService;
            _orderingStateService = orderingStateService;
            _schedulerProvider = schedulerProvider;
            _rewardCardInteractor = rewardCardInteractor;
            _logger = loggerFactory.CreateLogger<RewardsViewModel>();

            // The order bar gets the rewards title as its context. It is initialized in
            // InitializeAsync and activated in OnActivate.
            OrderBar = new OrderBarViewModel(orderBarInteractor, new OrderBarContext(Strings.Rewards_Title));
        }

        /// <summary>
        /// These explicit interface members expose the base lifecycle token and hooks through
        /// ILifecycleAwareViewModel.
        /// </summary>
        CancellationToken ILifecycleAwareViewModel.LifecycleCancellationToken => LifecycleCancellationToken;

        void ILifecycleAwareViewModel.OnActivate() => OnActivate();

        void ILifecycleAwareViewModel.OnDeactivate() => OnDeactivate();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public OrderBarViewModel OrderBar { get; }

        public LoyaltyBarViewModel LoyaltyBar { get; } = new LoyaltyBarViewModel();

        public ObservableCollection<object> RewardsItems { get; } = new ObservableCollection<object>();

        public Command NavigateBackCommand => CommandProvider.Get(() => _navigationService.NavigateBack(this), nameof(NavigateBackCommand));

        public Command NavigateToInfoCommand => CommandProvider.Get(() => _rewardsNavigationService.NavigateToLoyaltyProgramDetails(this), nameof(NavigateToInfoCommand));

        public Command ReferFriendCommand => CommandProvider.Get(() => _rewardsNavigationService.NavigateToReferFriend(this), nameof(ReferFriendCommand));

        public override async Task InitializeAsync(RewardsParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // Both are bound to this screen before any await, and the reward-card interactor is
            // bound before any offer row that uses it is created.
            _rewardCardInteractor.Initialize(this);
            OrderBar.Initialize(this);
            _isGuest = await _userService.IsGuestAsync();

            if (_isGuest)
            {
                // A guest gets only the sign-up row and returns here, so _header stays null and no
                // member rows are built.
                RewardsItems.Add(RewardsEmptyStateItemFactory.CreateForNotLoggedInState(
                    CommandProvider.Get(() => _navigationService.NavigateToSignUp(this), "SignUpCommand")));
                return;
            }

            // A null profile still yields a header, created with a null first name.
            var profile = await _userShortProfileService.GetShortProfileAsync();
            _header = RewardsHeaderViewModel.Create(profile?.FirstName);
            // Shows the full member layout with the empty-offers row until a balance arrives.
            ShowItems(Array.Empty<SpecialOffer>());
            // A balance that came in during the awaits above is applied now, which replaces the
            // empty layout with its offers.
            if (_balanceBeforeHeader != null)
                UpdateLoyaltyBalance(_balanceBeforeHeader);

            // A special-offer link names the offer by id: its details open as the member's offers list has them;
            // an id that is no offer opens none.
            var offer = parameters?.RewardDetailsParameters != null
                ? (await _rewardsService.GetRewardsInfo()).SpecialOffers.FirstOrDefault(o => o.Id == parameters.RewardDetailsParameters.RewardId)
                : null;
            // The offer is found in a fresh rewards-info fetch, not in the last balance. Details
            // open only after the list has been built.
            if (offer != null)
            {
                _rewardsNavigationService.NavigateToRewardDetails(this, new RewardDetailsParameters(RewardType.SpecialOffer, offer.Id, offer.Name,
                    offer.Description, offer.ImageUrl, rewardExpiresOn: offer.EndDate, displayEndDate: offer.DisplayEndDate));
            }
        }

        /// <summary>
        /// This screen handles no result itself; every result goes to the order bar.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            OrderBar.HandleResult(resultCode, result);
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // Uses the same scheduling as the balance stream below. The order bar receives
            // LifecycleDisposable together with the observable.
            var orderingStateObservable = _orderingStateService.OrderingStateChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher);
            OrderBar.Activate(orderingStateObservable, LifecycleDisposable);

            // Guests still get the order bar, but no balance stream.
            if (_isGuest)
            {
                return;
            }

            // Passes forceUpdate true on every activation. Failures are only logged as a warning,
            // and the current rows stay in place.
            _getLoyaltyBalanceChangedCommand.Invoke(forceUpdate: true)
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(UpdateLoyaltyBalance, error => _logger.LogWarning(error, "Loyalty balance not loaded."))
                .TrackBy(LifecycleDisposable);
        }

        private void UpdateLoyaltyBalance(LoyaltyBalance loyaltyBalance)
        {
            // A balance without an account balance is dropped and does not overwrite a balance
            // that is already waiting.
            if (loyaltyBalance?.AccountBalance == null)
            {
                return;
            }

            // The balance can arrive before InitializeAsync has made the header; it is applied then.
            if (_header == null)
            {
                _balanceBeforeHeader = loyaltyBalance;
                return;
            }

            // The bar shows unbanked points against the conversion threshold; for example, 40
            // unbanked points with a threshold of 100 fill 40 of 100.
            _header.UpdateRewardsHeaderViewModel(loyaltyBalance);
            LoyaltyBar.Threshold = loyaltyBalance.AccountBalance.GetPointsConversionThreshold();
            LoyaltyBar.CurrentValue = loyaltyBalance.AccountBalance.GetUnbankedPoints();
            // The same header object is updated in place and re-added when the list is rebuilt.
            ShowItems(loyaltyBalance.SpecialOffers);
        }

        private void ShowItems(System.Collections.Generic.IReadOnlyCollection<SpecialOffer> offers)
        {
            // Every call clears the list and appends the rows in the same order. Every row except
            // the header is created anew.
            RewardsItems.Clear();
            RewardsItems.Add(_header);
            RewardsItems.Add(RewardsButtonsItemViewModel.Create(
                Strings.Rewards_Buttons_Earn_Title,
                Strings.Rewards_Buttons_RedeemReward_Title,
                Strings.Rewards_Buttons_UseInCart_Title,
                CommandProvider.Get(() => _rewardsNavigationService.NavigateToEarnPoints(this), "EarnCommand"),
                CommandProvider.Get(() => _rewardsNavigationService.NavigateToRedeemReward(this), "RedeemCommand"),
                CommandProvider.Get(() => _orderingNavigationService.NavigateToOrderReview(this, new OrderReviewParameters()), "UseInCartCommand")));
            RewardsItems.Add(RewardsOffersHeaderViewModel.Create(Strings.Rewards_Offers_Title));

            // Zero offers produce one empty-state row with the rewards image, an empty title and
            // the empty-items text.
            if (offers.Count == 0)
            {
                RewardsItems.Add(RewardsOffersEmptyViewModel.Create(
                    EmptyStateFactory.CreateCustom(EmptyStateImage.Rewards, string.Empty, Strings.Rewards_Items_Empty)));
            }
            else
            {
                // Every offer row is created with the same reward-card interactor that was bound
                // in InitializeAsync.
                RewardsItems.AddRange(offers.Select(offer => RewardsOffersItemViewModel.Create(offer, _rewardCardInteractor)));
            }

            // The add command opens the barcode scanner and the history command opens the rewards
            // history.
            RewardsItems.Add(RewardsOffersFooterViewModel.Create(
                Strings.Rewards_Offers_AddReward,
                Strings.Rewards_Offers_History,
                CommandProvider.Get(() => _rewardsNavigationService.NavigateToScanBarcode(this), "AddRewardCommand"),
                CommandProvider.Get(() => _rewardsNavigationService.NavigateToRewardsHistory(this), "ViewHistoryCommand")));
            RewardsItems.Add(RewardsReferFriendItemViewModel.Create(Strings.Rewards_Refer_ReferFriend));
        }
    }
}
