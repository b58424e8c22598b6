/*
 * Drives the side bar host. On first initialization it routes to a start screen, and after that it
 * turns menu selections into navigation calls. At start-up it first acts on a nested deep-link
 * parameter, ensuring guest authorization before navigating. Otherwise it navigates to the
 * requested item, or to the Home default. DefaultItem and SelectedItem are stored in the shared
 * ISideBarMediator, so writes here are what the menu panel sees. While active, it also handles
 * navigate requests that the menu panel raises on the mediator.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework;
using WelneRo.Framework.Core.Services.Authentication.SignInGuest;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Application.Services.LinksOut;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.Home;
using WelneRo.BrilaRex.Presentation.ViewModels.Menu;
using Microsoft.Extensions.Logging;
using Xamarin.Essentials;
using Analytics = WelneRo.Framework.Application.Analytics.Analytics;
using WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders;

namespace WelneRo.BrilaRex.Presentation.ViewModels.SideBar
{
    public class SideBarViewModel : LifecycleViewModelBase<SideBarParameters>, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly ILinkOutService _linkOutService;
        private readonly ISideBarMediator _sideBarNavigationMediator;
        private readonly ISignInGuestService _signInGuestService;
        private readonly ILogger _logger;
        /// <summary>
        /// Set in OnActivate and disposed in OnDeactivate; while it is null, navigate requests from
        /// the menu panel reach no handler here.
        /// </summary>
        private IDisposable _navigationInteractionSubscription;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public SideBarViewModel(
            INavigationService navigationService,
            IOperationFactory operationFactory,
            ILinkOutService linkOutService,
            ISideBarMediator sideBarNavigationMediator,
            ILoggerFactory loggerFactory,
            ISignInGuestService signInGuestService) : base()
        {
            _navigationService = navigationService;
            _operationFactory = operationFactory;
            _linkOutService = linkOutService;
            _sideBarNavigationMediator = sideBarNavigationMediator;
            _signInGuestService = signInGuestService;
            _logger = loggerFactory.CreateLogger<SideBarViewModel>();
        }

        public Command<SideBarMenuItem> NavigateToItemCommand
        {
            get
            {
                return CommandProvider.Get<SideBarMenuItem>(NavigateToItemAction);
            }
        }

        public override async Task InitializeAsync(SideBarParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);
            DefaultItem = SideBarMenuItem.Home;
            // A recreated view model skips both deep-link and item navigation. Otherwise, a
            // handled deep link ends initialization here.
            var isNavigated = !recreated && await HandleNavigationAsync(parameters);
            if (isNavigated)
            {
                return;
            }

            // With null parameters this falls back to DefaultItem, which is Home; parameters with
            // no stored Item give None, which navigates nowhere. For example, Item = Rewards calls
            // NavigateToItem(Rewards, true), and Home calls NavigateToItem(Home, false).
            var item = parameters?.Item ?? DefaultItem;
            if (!recreated && item != SideBarMenuItem.None)
            {
                NavigateToItem(item, item != DefaultItem);
            }
        }

        /// <summary>
        /// Checks the nested parameters in a fixed order (Home, Menu, Rewards, then Recent Orders)
        /// and acts on the first one present. Each path awaits guest authorization, navigates with
        /// setAsRoot true and returns true, leaving SelectedItem unchanged.
        /// </summary>
        private async Task<bool> HandleNavigationAsync(SideBarParameters parameters)
        {
            if (parameters == null)
            {
                return false;
            }

            if (parameters.HomeParameters is HomeParameters homeParameters)
            {
                await EnsureGuestAuthorizationAsync();
                _navigationService.NavigateToHome(this, homeParameters, true);
                return true;
            }

            if (parameters.MenuParameters is MenuParameters menuParameters)
            {
                await EnsureGuestAuthorizationAsync();
                _navigationService.NavigateToMenu(this, menuParameters, true);
                return true;
            }

            if (parameters.RewardsParameters is WelneRo.Framework.Presentation.Views.Rewards.RewardsParameters rewardsParameters)
            {
                await EnsureGuestAuthorizationAsync();
                _navigationService.NavigateToRewards(this, rewardsParameters, true);
                return true;
            }

            if (parameters.RecentOrdersParameters is RecentOrdersParameters recentOrdersParameters)
            {
                await EnsureGuestAuthorizationAsync();
                _navigationService.NavigateToRecents(this, recentOrdersParameters, true);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both item properties are stored only in the mediator. The guard reads the mediator's
        /// value, and the mediator raises its own change notification in addition to the one raised
        /// here.
        /// </summary>
        public SideBarMenuItem DefaultItem
        {
            get { return _sideBarNavigationMediator.DefaultItem; }
            set
            {
                if (DefaultItem == value)
                {
                    return;
                }

                _sideBarNavigationMediator.DefaultItem = value;
                RaisePropertyChanged(nameof(DefaultItem));
            }
        }

        public SideBarMenuItem SelectedItem
        {
            get { return _sideBarNavigationMediator.SelectedItem; }
            set
            {
                if (SelectedItem == value)
                {
                    return;
                }

                _sideBarNavigationMediator.SelectedItem = value;
                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        /// <summary>
        /// This is the mediator's own instance, which the menu panel raises from its
        /// CloseMenuCommand.
        /// </summary>
        public Interaction CloseMenuInteraction
        {
            get { return _sideBarNavigationMediator.CloseMenuInteraction; }
        }

        private async Task EnsureGuestAuthorizationAsync()
        {
            // Runs through the operation factory with a loading notification and is awaited, so
            // deep-link navigation starts only after this call completes.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => _signInGuestService.EnsureGuestAuthorizationAsync())
                .ExecuteAsync();
        }

        private void NavigateToItem(SideBarMenuItem item, bool setAsRoot)
        {
            // Home and Menu always navigate as root, ignoring setAsRoot; Rewards,
            // RecentsAndFavorites and ProfileAndSettings follow it. All five set SelectedItem
            // after navigating. Feedback and Faq only start a link-out without awaiting it and
            // leave the selection alone. Any other value, such as None, does nothing.
            switch (item)
            {
                case SideBarMenuItem.Home:
                    _navigationService.NavigateToHome(this, null, setAsRoot: true);
                    SelectedItem = item;
                    break;

                case SideBarMenuItem.Menu:
                    _navigationService.NavigateToMenu(this, null, true);
                    SelectedItem = item;
                    break;

                case SideBarMenuItem.Rewards:
                    _navigationService.NavigateToRewards(this, null, setAsRoot);
                    SelectedItem = item;
                    break;

                case SideBarMenuItem.RecentsAndFavorites:
                    _navigationService.NavigateToRecents(this, null, setAsRoot);
                    SelectedItem = item;
                    break;

                case SideBarMenuItem.ProfileAndSettings:
                    _navigationService.NavigateToProfile(this, setAsRoot);
                    SelectedItem = item;
                    break;

                case SideBarMenuItem.Feedback:
                    _linkOutService.ShowFeedbackAsync().FireAndForget();
                    break;

                case SideBarMenuItem.Faq:
                    _linkOutService.ShowFaqAsync().FireAndForget();
                    break;
            }
        }

        private void NavigateToItemAction(SideBarMenuItem item)
        {
            NavigateToItem(item, false);
        }

        /// <summary>
        /// Requests from the menu panel pass setAsRoot false, so of those requests only the Home
        /// and Menu cases navigate as root.
        /// </summary>
        private void NavigateToItem_Requested(object sender, InteractionRequestedEventArgs<SideBarMenuItem> e)
        {
            NavigateToItem(e.Request, false);
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            _navigationInteractionSubscription = _sideBarNavigationMediator.NavigateToItemInteraction.RequestedWeakSubscribe(NavigateToItem_Requested);
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();

            _navigationInteractionSubscription?.Dispose();
            _navigationInteractionSubscription = null;
        }
    }
}
