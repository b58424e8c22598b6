/*
 * Decides in InitializeAsync whether the user is a guest. That flag switches the footer title and
 * decides, on each activation, whether the loyalty balance is subscribed at all. For a member,
 * OnActivate subscribes to balance changes on the task pool and receives them on the dispatcher.
 * The subscription is registered with LifecycleDisposable. Each balance refreshes two formatted
 * texts, and for a guest those texts stay null. The commands only navigate or open the rewards
 * terms.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.LinkOutService;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Application.Services.Rewards.LoyaltyProgram;
using WelneRo.Mitenex.Common.Resources;
using WelneRo.Mitenex.Presentation.Navigation;

namespace WelneRo.Mitenex.Presentation.ViewModels.Rewards.LoyaltyProgramDetails
{
    /// <summary>
    /// Explains the loyalty program: a member sees their conversion rate and threshold; a guest
    /// sees what the program gives and is invited to sign up.
    /// </summary>
    public class LoyaltyProgramDetailsViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
    {
        private readonly IGetLoyaltyBalanceChangedCommand _getLoyaltyBalanceChangedCommand;
        private readonly ILinkOutService _linkOutService;
        private readonly INavigationService _navigationService;
        private readonly IRewardsNavigationService _rewardsNavigationService;
        private readonly IMenuNavigationService _menuNavigationService;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IUserService _userService;

        /// <summary>
        /// Stays false until InitializeAsync has asked the user service.
        /// </summary>
        private bool _isGuest;
        private string _currencyExchangeRateText;
        private string _pointsConversionThreshold;

        public LoyaltyProgramDetailsViewModel(
            IOperationFactory operationFactory,
            IGetLoyaltyBalanceChangedCommand getLoyaltyBalanceChangedCommand,
            ILinkOutService linkOutService,
            INavigationService navigationService,
            IRewardsNavigationService rewardsNavigationService,
            IMenuNavigationService menuNavigationService,
            ISchedulerProvider schedulerProvider,
            IUserService userService,
            ILoyaltyProgramService loyaltyProgramService)
        {
            _getLoyaltyBalanceChangedCommand = getLoyaltyBalanceChangedCommand;
            _linkOutService = linkOutService;
            _navigationService = navigationService;
            _rewardsNavigationService = rewardsNavigationService;
            _menuNavigationService = menuNavigationService;
            _schedulerProvider = schedulerProvider;
            _userService = userService;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public string Title => Strings.LoyaltyProgramDetails_Title;

        /// <summary>
        /// FooterTitle is derived from IsGuest, so its change is raised here too.
        /// </summary>
        public bool IsGuest
        {
            get => _isGuest;
            private set
            {
                if (_isGuest == value)
                    return;

                _isGuest = value;
                RaisePropertyChanged(nameof(IsGuest));
                RaisePropertyChanged(nameof(FooterTitle));
            }
        }

        /// <summary>
        /// Guests get the guest footer title and members the member footer title.
        /// </summary>
        public string FooterTitle => IsGuest ? Strings.LoyaltyProgramDetails_GuestFooter_Title : Strings.LoyaltyProgramDetails_Footer_Title;

        /// <summary>
        /// Fixed at construction from resources: in-restaurant redemption, online redemption and
        /// referral, in that order. The list does not depend on the balance.
        /// </summary>
        public ObservableCollection<LoyaltyProgramDetailsGuestRewardsItemViewModel> GuestRewardsList { get; } = new ObservableCollection<LoyaltyProgramDetailsGuestRewardsItemViewModel>
        {
            new LoyaltyProgramDetailsGuestRewardsItemViewModel(Strings.LoyaltyProgramDetails_RedeemInRestaurant_Description),
            new LoyaltyProgramDetailsGuestRewardsItemViewModel(Strings.LoyaltyProgramDetails_RedeemOnline_Description),
            new LoyaltyProgramDetailsGuestRewardsItemViewModel(Strings.LoyaltyProgramDetails_ReferDescription)
        };

        public string CurrencyExchangeRateText
        {
            get => _currencyExchangeRateText;
            private set
            {
                // Ordinal comparison skips the notification when a new balance formats to the same
                // text.
                if (string.Equals(_currencyExchangeRateText, value, StringComparison.Ordinal))
                    return;

                _currencyExchangeRateText = value;
                RaisePropertyChanged(nameof(CurrencyExchangeRateText));
            }
        }

        public string PointsConversionThreshold
        {
            get => _pointsConversionThreshold;
            private set
            {
                if (string.Equals(_pointsConversionThreshold, value, StringComparison.Ordinal))
                    return;

                _pointsConversionThreshold = value;
                RaisePropertyChanged(nameof(PointsConversionThreshold));
            }
        }

        public Command NavigateBackCommand => CommandProvider.Get(() => _navigationService.NavigateBack(this), nameof(NavigateBackCommand));

        public Command ReferFriendCommand => CommandProvider.Get(() => _rewardsNavigationService.NavigateToReferFriend(this), nameof(ReferFriendCommand));

        /// <summary>
        /// Wraps the link-out service's async method as a command; the command takes no argument
        /// from the view.
        /// </summary>
        public Command ShowTermsAndConditionsCommand => CommandProvider.GetForAsync(_linkOutService.ShowRewardsTermsAndConditionsAsync, nameof(ShowTermsAndConditionsCommand));

        public Command ExploreMenuCommand => CommandProvider.Get(() => _menuNavigationService.NavigateToMenu(this), nameof(ExploreMenuCommand));

        public Command GetStartedCommand => CommandProvider.Get(() => _navigationService.NavigateToSignUp(this), nameof(GetStartedCommand));

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            // OnActivate reads this flag, so a guest is recognised only after this await has
            // finished.
            IsGuest = await _userService.IsGuestAsync();
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // Guests get no balance subscription, so the rate and threshold texts stay null.
            if (IsGuest)
            {
                return;
            }

            // Passes forceUpdate false, unlike the rewards screen, which passes true. The error
            // handler is empty, so a failed load leaves both texts as they were. Tracking by
            // LifecycleDisposable ties the subscription's disposal to it.
            _getLoyaltyBalanceChangedCommand.Invoke(forceUpdate: false)
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(UpdateLoyaltyBalance, _ => { })
                .TrackBy(LifecycleDisposable);
        }

        private void UpdateLoyaltyBalance(LoyaltyBalance loyaltyBalance)
        {
            // A null balance, or one without an account balance, changes nothing and keeps the
            // previous texts.
            if (loyaltyBalance?.AccountBalance == null)
            {
                return;
            }

            // Each value is computed from the account balance and fills a resource format string.
            // The setters then raise a change only when the resulting text is new.
            CurrencyExchangeRateText = string.Format(Strings.LoyaltyProgramDetails_PointsConversionRate_FormatText, loyaltyBalance.AccountBalance.GetPointsToCurrencyExchangeRate());
            PointsConversionThreshold = string.Format(Strings.LoyaltyProgramDetails_PointsConversionThreshold_FormatText, loyaltyBalance.AccountBalance.GetPointsConversionThreshold());
        }
    }
}
