/*
 * Backs the side bar's menu. At initialization and on each activation it asks whether the user is
 * a guest. For a signed-in user it subscribes to profile and loyalty-balance streams that fill the
 * greeting, the points bar, the description and the rewards counter. Both subscriptions do their
 * work on the task pool and deliver on the dispatcher, so the bound properties change on the UI
 * thread, and both are tracked by LifecycleDisposable. Navigation commands only raise requests on
 * the shared mediator's interactions. Link commands open outside URLs through the platform, and
 * only when the link passes the validity check.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Services.User.Commands;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.User.Profile;
using WelneRo.Mitenex.Common.ExternalLinks;
using WelneRo.Mitenex.Common.Resources;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.LoyaltyBar;

namespace WelneRo.Mitenex.Presentation.ViewModels.SideBar
{
    /// <summary>
    /// The side bar's menu: a header greeting the user with their points (or inviting a guest to
    /// sign up or log in), the menu entries, and the outside links. Navigation goes through the
    /// mediator shared with SideBarViewModel.
    /// </summary>
    public class SideBarMenuViewModel : LifecycleViewModelBase
    {
        private readonly ISideBarMediator _sideBarMediator;
        private readonly IPlatformInteractions _platformInteractions;
        private readonly IOperationFactory _operationFactory;
        private readonly IUserShortProfileService _userShortProfileService;
        private readonly IUserService _userService;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IGetLoyaltyBalanceChangedCommand _getLoyaltyBalanceChangedCommand;
        private readonly IComposeHelpEmailCommand _composeHelpEmailCommand;

        /// <summary>
        /// Starts true, so until the user service answers the header shows the guest layout with
        /// the default welcome and description strings set below.
        /// </summary>
        private bool _isGuest = true;
        private string _welcomeText = Strings.Sidebar_Header_Welcome;
        private string _headerDescriptionText = Strings.Sidebar_Header_Description;
        /// <summary>
        /// Null until a balance with at least one offer or reward arrives, so the counter starts
        /// hidden.
        /// </summary>
        private string _rewardsCount;

        public SideBarMenuViewModel(
            ISideBarMediator sideBarMediator,
            IPlatformInteractions platformInteractions,
            IOperationFactory operationFactory,
            IUserShortProfileService userShortProfileService,
            IUserService userService,
            ISchedulerProvider schedulerProvider,
            IGetLoyaltyBalanceChangedCommand getLoyaltyBalanceChangedCommand,
            IComposeHelpEmailCommand composeHelpEmailCommand)
        {
            _sideBarMediator = sideBarMediator;
            _platformInteractions = platformInteractions;
            _operationFactory = operationFactory;
            _userShortProfileService = userShortProfileService;
            _userService = userService;
            _schedulerProvider = schedulerProvider;
            _getLoyaltyBalanceChangedCommand = getLoyaltyBalanceChangedCommand;
            _composeHelpEmailCommand = composeHelpEmailCommand;
        }

        /// <summary>
        /// Created once for the view model's life; its threshold and current value are set only by
        /// UpdateLoyaltyBalance.
        /// </summary>
        public LoyaltyBarViewModel LoyaltyBar { get; } = new LoyaltyBarViewModel();

        public bool IsGuest
        {
            get => _isGuest;
            private set
            {
                // Notifies only on a real change, so an activation that finds the same guest state
                // as before does not redraw the header.
                if (_isGuest == value)
                    return;

                _isGuest = value;
                RaisePropertyChanged(nameof(IsGuest));
            }
        }

        public string WelcomeText
        {
            get => _welcomeText;
            private set
            {
                // Ordinal comparison: when the profile stream delivers the same first name again,
                // the formatted greeting is equal and no notification fires.
                if (string.Equals(_welcomeText, value, StringComparison.Ordinal))
                    return;

                _welcomeText = value;
                RaisePropertyChanged(nameof(WelcomeText));
            }
        }

        public string HeaderDescriptionText
        {
            get => _headerDescriptionText;
            private set
            {
                if (string.Equals(_headerDescriptionText, value, StringComparison.Ordinal))
                    return;

                _headerDescriptionText = value;
                RaisePropertyChanged(nameof(HeaderDescriptionText));
            }
        }

        /// <summary>
        /// The number of offers and rewards the user holds; null (counter hidden) when there are
        /// none.
        /// </summary>
        public string RewardsCount
        {
            get => _rewardsCount;
            private set
            {
                if (string.Equals(_rewardsCount, value, StringComparison.Ordinal))
                    return;

                _rewardsCount = value;
                RaisePropertyChanged(nameof(RewardsCount));
            }
        }

        /// <summary>
        /// CommandProvider caches each command under its name, so every read of a getter returns
        /// the same instance. The menu item comes from the view as the command parameter and is
        /// passed unchanged to the mediator.
        /// </summary>
        public Command<SideBarMenuItem> NavigateToItemCommand => CommandProvider.Get<SideBarMenuItem>(NavigateToItem, null, nameof(NavigateToItemCommand));

        /// <summary>
        /// Tapping the rewards counter takes the same path as picking the Rewards entry from the
        /// list.
        /// </summary>
        public Command NavigateToRewardsCommand => CommandProvider.Get(() => NavigateToItem(SideBarMenuItem.Rewards), null, nameof(NavigateToRewardsCommand));

        /// <summary>
        /// Back, log-in, sign-up and learn-more hand the interaction's RaiseRequested straight to
        /// the command, so the navigation is done by whatever handles the mediator's request.
        /// </summary>
        public Command NavigateBackCommand => CommandProvider.Get(_sideBarMediator.NavigateBackInteraction.RaiseRequested, null, nameof(NavigateBackCommand));

        public Command NavigateToLogInCommand => CommandProvider.Get(_sideBarMediator.NavigateToLogInInteraction.RaiseRequested, null, nameof(NavigateToLogInCommand));

        public Command NavigateToSignUpCommand => CommandProvider.Get(_sideBarMediator.NavigateToSignUpInteraction.RaiseRequested, null, nameof(NavigateToSignUpCommand));

        public Command NavigateToLearnMoreCommand => CommandProvider.Get(_sideBarMediator.NavigateToLearnMoreInteraction.RaiseRequested, null, nameof(NavigateToLearnMoreCommand));

        /// <summary>
        /// The async command awaits the opening. A link that fails the validity check in
        /// OpenLinkAsync does nothing.
        /// </summary>
        public Command ShowFAQsCommand => CommandProvider.GetForAsync(() => OpenLinkAsync(ExternalLinks.Faq_Url), null, nameof(ShowFAQsCommand));

        /// <summary>
        /// Help opens no link; it runs the compose-help-email command instead.
        /// </summary>
        public Command ShowHelpCommand => CommandProvider.GetForAsync(() => _composeHelpEmailCommand.InvokeAsync(), null, nameof(ShowHelpCommand));

        public Command ShowFeedbackCommand => CommandProvider.GetForAsync(() => OpenLinkAsync(ExternalLinks.Feedback_Url), null, nameof(ShowFeedbackCommand));

        public Command ShowCateringCommand => CommandProvider.GetForAsync(() => OpenLinkAsync(ExternalLinks.Catering_Url), null, nameof(ShowCateringCommand));

        public Command ShowPrivacyPolicyCommand => CommandProvider.GetForAsync(() => OpenLinkAsync(ExternalLinks.PrivacyPolicy_Url), null, nameof(ShowPrivacyPolicyCommand));

        public Command ShowTermsAndConditionsCommand => CommandProvider.GetForAsync(() => OpenLinkAsync(ExternalLinks.TermsAndConditions_Url), null, nameof(ShowTermsAndConditionsCommand));

        public Command ShowCaliforniaPrivacyNoticeCommand => CommandProvider.GetForAsync(() => OpenLinkAsync(ExternalLinks.CaliforniaPrivacyNotice_Url), null, nameof(ShowCaliforniaPrivacyNoticeCommand));

        public Command ShowDoNotSellMyInfoCommand => CommandProvider.GetForAsync(() => OpenLinkAsync(ExternalLinks.DoNotSellPersonalInformation_Url), null, nameof(ShowDoNotSellMyInfoCommand));

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            // Sets the guest state before the first activation, so the header starts in the right
            // layout.
            IsGuest = await _userService.IsGuestAsync();
        }

        protected override async void OnActivate()
        {
            base.OnActivate();

            // A guest who signed in over the side bar comes back to it as a member.
            IsGuest = await _userService.IsGuestAsync();

            // Guests get no profile or balance. If the screen stopped being active while
            // IsGuestAsync was awaited, the subscriptions are not started for an inactive screen.
            if (IsGuest || !IsActive)
            {
                return;
            }

            // A new subscription is made on each activation; TrackBy hands it to
            // LifecycleDisposable rather than keeping it in a field.
            _userShortProfileService.UserShortInfoChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(UpdateProfile)
                .TrackBy(LifecycleDisposable);

            // forceUpdate: true asks for a fresh balance each time the menu is activated. The
            // empty error handler keeps a failure in the balance stream from being rethrown by Rx
            // on the dispatcher; the header simply keeps its last values.
            _getLoyaltyBalanceChangedCommand.Invoke(forceUpdate: true)
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(UpdateLoyaltyBalance, _ => { })
                .TrackBy(LifecycleDisposable);
        }

        private void UpdateProfile(UserShortProfile profile)
        {
            // A null profile or an empty first name falls back to the plain welcome; otherwise the
            // first name is put into the welcome format string.
            WelcomeText = string.IsNullOrEmpty(profile?.FirstName)
                ? Strings.Sidebar_Header_Welcome
                : string.Format(Strings.Sidebar_Header_Welcome_Format, profile.FirstName);
        }

        /// <summary>
        /// The bar fills with the unbanked points toward the conversion threshold.
        /// </summary>
        private void UpdateLoyaltyBalance(LoyaltyBalance loyaltyBalance)
        {
            // A null balance or a null account balance leaves the bar, the description and the
            // counter as they were.
            if (loyaltyBalance?.AccountBalance == null)
            {
                return;
            }

            var points = loyaltyBalance.AccountBalance.GetUnbankedPoints();
            var threshold = loyaltyBalance.AccountBalance.GetPointsConversionThreshold();
            LoyaltyBar.Threshold = threshold;
            LoyaltyBar.CurrentValue = points;
            // Points come first and threshold second in the format, e.g. 40 unbanked points and a
            // threshold of 100 fill the description with 40 and 100.
            HeaderDescriptionText = string.Format(Strings.Sidebar_Header_Description_Format, points, threshold);

            // A null list counts as zero. For example, 2 special offers and no unlockable-rewards
            // list give "2", while a total of 0 sets null and hides the counter.
            var count = (loyaltyBalance.SpecialOffers?.Count ?? 0) + (loyaltyBalance.UnlockableRewards?.Count ?? 0);
            RewardsCount = count > 0 ? count.ToString() : null;
        }

        private void NavigateToItem(SideBarMenuItem item)
        {
            _sideBarMediator.NavigateToItemInteraction.RaiseRequested(item);
        }

        private async Task OpenLinkAsync(string link)
        {
            // The check runs before new Uri, which throws UriFormatException on a malformed
            // string.
            if (link.IsExternalLinkValid())
            {
                await _platformInteractions.OpenUrlAsync(new Uri(link));
            }
        }
    }
}
