/*
 * Hosts the side bar shell. On first initialization it either redirects to the welcome screen
 * after guest authorization, or opens the default item and then an optional second item, and it
 * shows an optional in-app message. While active it listens to the side bar mediator's
 * interactions and turns them into navigation, closing the menu first for log-in, sign-up,
 * learn-more and back requests. All item navigation goes through NavigateToItem, which maps each
 * menu item to one navigation service call. The selected item is kept in the view model state and
 * mirrored to the mediator.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Authentication.SignInGuest;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Account;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.Menu;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;
using FlexiMvvm.Operations;
using Microsoft.Extensions.Logging;

namespace WelneRo.Mitenex.Presentation.ViewModels.SideBar
{
    /// <summary>
    /// Represents the control side bar layout.
    /// </summary>
    public class SideBarViewModel : LifecycleViewModelBase<SideBarParameters>, IViewModelWithLoadingStatus
    {
        #region Fields

        private readonly IOperationFactory _operationFactory;

        /// <summary>
        /// Used only for the debug message about menu items that NavigateToItem does not map.
        /// </summary>
        private readonly ILogger _logger;
        private readonly ISideBarMediator _sideBarMediator;
        private readonly INavigationService _navigationService;
        private readonly IMitenexMenuNavigationService _mitenexMenuNavigationService;
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly IRewardsNavigationService _rewardsNavigationService;
        private readonly IAccountNavigationService _accountNavigationService;
        private readonly IUserInteractionService _userInteractionService;

        private readonly ISignInGuestService _signInGuestService;

        /// <summary>
        /// Backing field of DefaultItem; InitializeAsync sets it on every call, including after
        /// recreation.
        /// </summary>
        private SideBarMenuItem _defaultItem;

        #endregion

        #region Constructors

        public SideBarViewModel(IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            ISideBarMediator sideBarMediator,
            INavigationService navigationService,
            IMitenexMenuNavigationService mitenexMenuNavigationService,
            IOrderingNavigationService orderingNavigationService,
            IRewardsNavigationService rewardsNavigationService,
            IAccountNavigationService accountNavigationService,
            IUserInteractionService userInteractionService,
            ISignInGuestService signInGuestService)
        {
            _operationFactory = operationFactory;

            _logger = loggerFactory.CreateLogger<SideBarViewModel>();
            _sideBarMediator = sideBarMediator;
            _navigationService = navigationService;
            _mitenexMenuNavigationService = mitenexMenuNavigationService;
            _orderingNavigationService = orderingNavigationService;
            _rewardsNavigationService = rewardsNavigationService;
            _accountNavigationService = accountNavigationService;
            _userInteractionService = userInteractionService;
            _signInGuestService = signInGuestService;
        }

        #endregion

        #region IViewModelWithLoadingStatus Implementation

        /// <summary>
        /// Exposed through IViewModelWithLoadingStatus so the view can show a loading indicator.
        /// </summary>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        #endregion

        #region Interactions

        /// <summary>
        /// Raised to ask the view to close the side bar menu; every mediator handler except item
        /// navigation raises it before acting.
        /// </summary>
        public Interaction CloseMenuInteraction { get; } = new Interaction();

        #endregion

        #region Properties

        /// <summary>
        /// The default item to select when the view is started.
        /// </summary>
        public SideBarMenuItem DefaultItem
        {
            get => _defaultItem;

            private set
            {
                if (_defaultItem == value)
                {
                    return;
                }

                _defaultItem = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The currently selected side bar item to display.
        /// </summary>
        public SideBarMenuItem SelectedItem
        {
            // Read from State, with None as the default when nothing is stored yet.
            get => State.GetEnum(SideBarMenuItem.None);

            set
            {
                if (SelectedItem == value)
                {
                    return;
                }

                // Stored in State first and then mirrored to the mediator, so the two agree before
                // listeners hear of the change.
                State.SetEnum(value);
                _sideBarMediator.SelectedItem = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region Commands

        public Command<SideBarItemNavigationParameters> NavigateToItemCommand
            => CommandProvider.Get<SideBarItemNavigationParameters>(NavigateToItem);

        #endregion

        #region Methods

        public override async Task InitializeAsync(SideBarParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // A missing parameters object or a null DefaultItem both fall back to Home;
            // ItemToSelect follows the same rule below.
            DefaultItem = parameters?.DefaultItem ?? SideBarMenuItem.Home;

            var itemToSelect = parameters?.ItemToSelect ?? SideBarMenuItem.Home;

            // A recreated view model returns here, so no navigation, welcome redirect or message
            // runs again; only DefaultItem has been set.
            if (recreated)
            {
                return;
            }

            // A welcome redirect replaces every step that follows, including the user notification
            // message.
            if (await HandleNavigationAsync(parameters))
            {
                return;
            }

            // Example: with DefaultItem Home and ItemToSelect Rewards, Home opens and then
            // Rewards. With both set to Home, Home opens once, because the second check skips an
            // item equal to DefaultItem.
            if (DefaultItem != SideBarMenuItem.None)
            {
                NavigateToItem(new SideBarItemNavigationParameters(DefaultItem));
            }

            if (itemToSelect != SideBarMenuItem.None
                && itemToSelect != DefaultItem)
            {
                NavigateToItem(new SideBarItemNavigationParameters(itemToSelect));
            }

            // The message is shown last, after the navigation above; null or empty messages are
            // skipped.
            if (parameters != null
                && !string.IsNullOrEmpty(parameters.UserNotificationMessage))
            {
                _userInteractionService.ShowInAppMessageNotification(parameters.UserNotificationMessage);
            }
        }

        /// <summary>
        /// Returns true only when WelcomeParameters is present, and only after the guest
        /// authorization operation has been awaited and the welcome navigation has been requested.
        /// </summary>
        private async Task<bool> HandleNavigationAsync(SideBarParameters parameters)
        {
            if(parameters == null)
            {
                return false;
            }

            if(parameters.WelcomeParameters != null)
            {
                await EnsureGuestAuthorizationAsync();

                _navigationService.NavigateToWelcome(this, parameters.WelcomeParameters);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Subscriptions are made on each activation and are tied to LifecycleDisposable, so they
        /// end when that disposable is disposed.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();

            _sideBarMediator
                .NavigateToItemInteraction
                .RequestedWeakSubscribe(NavigateToItem_Requested)
                .DisposeWith(LifecycleDisposable);

            _sideBarMediator
                .NavigateToLogInInteraction
                .RequestedWeakSubscribe(NavigateToLogIn_Requested)
                .DisposeWith(LifecycleDisposable);

            _sideBarMediator
                .NavigateToLearnMoreInteraction
                .RequestedWeakSubscribe(NavigateToLearnMore_Requested)
                .DisposeWith(LifecycleDisposable);

            _sideBarMediator
                .NavigateToSignUpInteraction
                .RequestedWeakSubscribe(NavigateToSignUp_Requested)
                .DisposeWith(LifecycleDisposable);

            _sideBarMediator
                .NavigateBackInteraction
                .RequestedWeakSubscribe(NavigateBack_Requested)
                .DisposeWith(LifecycleDisposable);
        }

        /// <summary>
        /// Runs the guest sign-in check as an operation with a loading notification; the
        /// cancellation token the operation supplies is not forwarded to the service.
        /// </summary>
        private async Task EnsureGuestAuthorizationAsync()
        {
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => _signInGuestService.EnsureGuestAuthorizationAsync())
                .ExecuteAsync();
        }

        /// <summary>
        /// Maps one menu item to one navigation call; None and any other unmapped item only write a
        /// debug log entry.
        /// </summary>
        private void NavigateToItem(SideBarItemNavigationParameters parameters)
        {
            var item = parameters.Item;

            switch (item)
            {
                case SideBarMenuItem.Rewards:
                    // Rewards always opens with new default RewardsParameters, whatever the
                    // request carried.
                    _rewardsNavigationService.NavigateToRewards(this, new RewardsParameters(), true);
                    break;
                case SideBarMenuItem.Home:
                    _navigationService.NavigateToHome(this);
                    break;
                case SideBarMenuItem.Menu:
                    _mitenexMenuNavigationService.NavigateToMenu(this);
                    break;
                case SideBarMenuItem.ProfileAndSettings:
                    _accountNavigationService.NavigateToAccount(this);
                    break;
                case SideBarMenuItem.RecentsAndFavorites:
                    // This is the only case that reads more than the item: the
                    // recents-and-favorites parameters are passed through as given.
                    _orderingNavigationService.NavigateToRecentsAndFavorites(this, parameters.RecentsAndFavoritesParameters);
                    break;
                case SideBarMenuItem.LoyaltyProgram:
                    _rewardsNavigationService.NavigateToLoyaltyProgramDetails(this, true);
                    break;
                default:
                    _logger.LogDebug($"Tab item {item} is not handled.", item);
                    break;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Mediator item requests navigate without closing the menu, unlike the other handlers
        /// below.
        /// </summary>
        private void NavigateToItem_Requested(object sender, InteractionRequestedEventArgs<SideBarMenuItem> e)
        {
            NavigateToItem(new SideBarItemNavigationParameters(e.Request));
        }

        private void NavigateToLogIn_Requested(object sender, EventArgs e)
        {
            CloseMenuInteraction.RaiseRequested();

            _navigationService.NavigateToLogIn(this);
        }

        private void NavigateToSignUp_Requested(object sender, EventArgs e)
        {
            CloseMenuInteraction.RaiseRequested();

            _navigationService.NavigateToSignUp(this);
        }

        /// <summary>
        /// Learn-more reuses the LoyaltyProgram mapping in NavigateToItem after closing the menu.
        /// </summary>
        private void NavigateToLearnMore_Requested(object sender, EventArgs e)
        {
            CloseMenuInteraction.RaiseRequested();

            NavigateToItem(new SideBarItemNavigationParameters(SideBarMenuItem.LoyaltyProgram));
        }
        
        /// <summary>
        /// Back only closes the menu; no navigation follows.
        /// </summary>
        private void NavigateBack_Requested(object sender, EventArgs e)
        {
            CloseMenuInteraction.RaiseRequested();
        }

        #endregion
    }
}
