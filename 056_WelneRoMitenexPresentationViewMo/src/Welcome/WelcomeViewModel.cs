/*
 * Drives the home screen by building a grouped list and routing taps to the submenu, product,
 * rewards and sign-in screens. The list holds one header group, a body that switches between the
 * menu, recent orders and favourites, and one footer group. InitializeAsync must run first: it
 * checks the session (signing in a guest when there is none), builds the header and footer, and
 * initializes the favourites and recent-orders child view models. It then handles any navigation
 * request in the parameters before completing _initializationCompletionSource. OnActivated waits
 * on that source, refreshes remote-config content and subscribes to ordering-state changes, and
 * each change reloads the menu through the semaphore-guarded ReloadContentAsync. A menu tap may
 * first ask the interactor to pick or confirm a location, and HandleResult then resumes the
 * pending item.
 */
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.CallToActions;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Authentication.SignInGuest;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Facebook;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.Domain.Base;
using WelneRo.Framework.DynamicImages;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.EmptySectionHeader;
using WelneRo.Framework.Presentation.Views.EmptyState;
using WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Presentation.Views.Menu.Submenu;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Ordering.RecentOrders;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation;
using WelneRo.Framework.PushNotifications;
using WelneRo.Framework.RemoteConfig;
using WelneRo.Framework.SuggestedSell;
using WelneRo.Framework.User;
using WelneRo.Framework.Views;
using EmptyStateViewModel = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateViewModel;
using EmptyStateImage = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateImage;
using WelneRo.Mitenex.Application.Analytics;
using WelneRo.Mitenex.Application.AppConstants;
using WelneRo.Mitenex.Application.Services.Menu.Models;
using WelneRo.Framework.User.Profile;
using WelneRo.Framework.User.Session;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.Menu;
using WelneRo.Mitenex.Presentation.ViewModels.SignUp;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using WelneRo.Framework.Application.Services.UserInteraction;
using Microsoft.Extensions.Logging;
using WelneRo.Mitenex.Presentation.Operations;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using WelneRo.Framework.Infrastructure.Utils;
using System.Threading;
using FlexiMvvm.Operations;
using Strings = WelneRo.Mitenex.Common.Resources.Strings;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos;

namespace WelneRo.Mitenex.Presentation.ViewModels.Welcome
{
    using Analytics = WelneRo.Framework.Application.Analytics.Analytics;
    using Menu = WelneRo.Framework.Core.Services.Menu.Menu;

    /// <summary>
    /// The instance is passed as this to the interactors, the order bar and the navigation
    /// services. Results from screens it opens come back through HandleResult.
    /// </summary>
    public class WelcomeViewModel :
        LifecycleViewModelBase<WelcomeParameters>,
        ILocationAwareHandler,
        IFavoriteProductsViewModel,
        IRecentOrdersViewModel,
        ILifecycleViewModelWithResultHandler
    {
        /// <summary>
        /// Once authorization has succeeded, WelcomeItems has the header group at index 0 and the
        /// footer group last. UpdateWelcomeItems uses these counts to find the body groups between
        /// them.
        /// </summary>
        private const int WelcomeHeaderGroupCount = 1;
        private const int WelcomeFooterGroupCount = 1;

        private readonly INavigationService _navigationService;
        private readonly IMitenexMenuNavigationService _mitenexMenuNavigationService;
        private readonly IUserShortProfileService _userShortProfileService;
        private readonly IFacebookService _facebookService;
        private readonly IGeolocationService _geolocationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IMenuService _menuService;
        private readonly IOrderingStateService _orderingStateService;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly ILogger _logger;
        private readonly IRewardsNavigationService _rewardsNavigationService;
        private readonly IWelcomeInteractor _welcomeInteractor;
        private readonly ISessionInfoContainer _sessionInfoContainer;
        private readonly ISignInGuestService _signInGuestService;
        private readonly IPushNotificationsPermissionRequester _pushNotificationsPermissionRequester;
        private readonly IUserTrackingPermissionRequester _userTrackingPermissionRequester;
        private readonly IRemoteConfigService _remoteConfigService;
        private readonly IRecentsAndFavoritesInteractor _recentsAndFavoritesInteractor;
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly IDynamicImagesService _dynamicImagesService;
        private readonly ICallToActionsService _callToActionsService;
        /// <summary>
        /// Used only by StartOrderAsync to turn the start-order deep link into side-bar parameters.
        /// </summary>
        private readonly MenuDeepLinkHandler _menuDeepLinkHandler;
        /// <summary>
        /// Completed as the last step of InitializeAsync. OnActivated awaits it, so remote-config
        /// refreshes and the ordering-state subscription start only after the header, footer and
        /// navigation parameters have been handled.
        /// </summary>
        private readonly TaskCompletionSource<bool> _initializationCompletionSource = new TaskCompletionSource<bool>();
        private readonly ISuggestedSellService _suggestedSellService;
        /// <summary>
        /// Created in OnCheckAuthorizationSuccessAsync and used later by
        /// RefreshRemoteConfigRelatedContent, RefreshRecentOrdersAsync and the profile callback in
        /// SetWelcomeHeaderItemTitleAsync.
        /// </summary>
        private WelcomeHeaderItemViewModel _welcomeHeaderItem;
        private WelcomeFooterItemViewModel _welcomeFooterItem;
        /// <summary>
        /// The latest menu body group, rebuilt by each ReloadContentAsync even when another section
        /// is visible, so OpenMenu can show it without loading. It is also passed to
        /// TrackSelectItem.
        /// </summary>
        private GroupingObservableCollection _menuGroup;
        /// <summary>
        /// Set from the navigation parameters only when no navigation was performed. The next
        /// ordering-state change scrolls to the menu once and then clears it.
        /// </summary>
        private bool _shouldScrollToMenu;
        /// <summary>
        /// Lets only one ReloadContentAsync rebuild the menu group at a time, because
        /// ordering-state emissions and navigation handling can both reload the menu.
        /// </summary>
        private SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        private readonly IApplicationContextService _applicationContextService;
        /// <summary>
        /// Time of the last confirmed order configuration. NeedToConfigureOrder skips the
        /// confirmation dialog until Constants.ConfirmationDialog.UserConfirmationInterval has
        /// passed since this time.
        /// </summary>
        private DateTime? _lastOrderConfigurationConfirmationDate;

        /// <summary>
        /// Most dependencies are stored in fields. The favourites and recent-orders commands, the
        /// user services, the order repository and the order-bar interactor go only to the child
        /// view models built here.
        /// </summary>
        public WelcomeViewModel(
            IGetFavoriteProductsCommand getFavoriteProductsCommand,
            IGetFavoriteProductsObservableCommand getFavoriteProductsObservableCommand,
            IRemoveFavoriteProductCommand removeFavoriteProductCommand,
            IAddProductCommand addProductCommand,
            IGetRecentOrdersCommand getRecentOrdersCommand,
            IReorderCommand reorderCommand,
            INavigationService navigationService,
            IMitenexMenuNavigationService mitenexMenuNavigationService,
            IFacebookService facebookService,
            IUserShortProfileService userShortProfileService,
            IGeolocationService geolocationService,
            IMenuService menuService,
            IOrderingStateService orderingStateService,
            ISchedulerProvider schedulerProvider,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IOrderBarInteractor orderBarInteractor,
            IRewardsNavigationService rewardsNavigationService,
            IWelcomeInteractor welcomeInteractor,
            ISessionInfoContainer sessionInfoContainer,
            ISignInGuestService signInGuestService,
            IUserService userService,
            IUserInteractionService userInteractionService,
            IPushNotificationsPermissionRequester pushNotificationsPermissionRequester,
            IUserTrackingPermissionRequester userTrackingPermissionRequester,
            IRemoteConfigService remoteConfigService,
            IRecentsAndFavoritesInteractor recentsAndFavoritesInteractor,
            IOrderRepository orderRepository,
            IOrderingNavigationService orderingNavigationService,
            IDynamicImagesService dynamicImagesService,
            ICallToActionsService callToActionsService,
            MenuDeepLinkHandler menuDeepLinkHandler,
            ISuggestedSellService suggestedSellService,
            IApplicationContextService applicationContextService)
        {
            _navigationService = navigationService;
            _mitenexMenuNavigationService = mitenexMenuNavigationService;
            _userShortProfileService = userShortProfileService;
            _geolocationService = geolocationService;
            _menuService = menuService;
            _orderingStateService = orderingStateService;
            _schedulerProvider = schedulerProvider;
            _facebookService = facebookService;
            _operationFactory = operationFactory;
            _rewardsNavigationService = rewardsNavigationService;
            _logger = loggerFactory.CreateLogger<WelcomeViewModel>();
            _welcomeInteractor = welcomeInteractor;
            _sessionInfoContainer = sessionInfoContainer;
            _signInGuestService = signInGuestService;
            _pushNotificationsPermissionRequester = pushNotificationsPermissionRequester;
            _userTrackingPermissionRequester = userTrackingPermissionRequester;
            _remoteConfigService = remoteConfigService;
            _recentsAndFavoritesInteractor = recentsAndFavoritesInteractor;
            _orderingNavigationService = orderingNavigationService;
            _dynamicImagesService = dynamicImagesService;
            _callToActionsService = callToActionsService;
            _menuDeepLinkHandler = menuDeepLinkHandler;
            _suggestedSellService = suggestedSellService;
            _applicationContextService = applicationContextService;

            // Both children get this view model as ExternalOperationOwner. They stay private, and
            // only their commands are re-exposed as properties below.
            FavoriteProductsViewModel = new FavoriteProductsViewModel(getFavoriteProductsCommand, getFavoriteProductsObservableCommand, removeFavoriteProductCommand, addProductCommand, orderingStateService, userService, userInteractionService, schedulerProvider, recentsAndFavoritesInteractor, operationFactory)
            {
                ExternalOperationOwner = this
            };

            RecentOrdersViewModel = new RecentOrdersViewModel(getRecentOrdersCommand, reorderCommand, userInteractionService, userService, orderRepository, recentsAndFavoritesInteractor, operationFactory)
            {
                ExternalOperationOwner = this
            };

            // The order bar is labelled with the framework's home page name.
            var orderBarContext = new OrderBarContext(WelneRo.Framework.Resources.Strings.PageName_Home);
            OrderBar = new OrderBarViewModel(orderBarInteractor, orderBarContext);

            // The order-bar interactor gets the same operation factory that this view model uses.
            orderBarInteractor.SetOperationFactory(operationFactory);
        }

        /// <summary>
        /// Groups shown by the list, in order: the header group, zero or more body groups, then the
        /// footer group. UpdateWelcomeItems swaps the body groups.
        /// </summary>
        public ObservableCollection<GroupingObservableCollection> WelcomeItems { get; } = new ObservableCollection<GroupingObservableCollection>();

        /// <summary>
        /// Raised by GetStarted when the user is not authorized.
        /// </summary>
        public Interaction ScrollToHomeInteraction { get; } = new Interaction();

        /// <summary>
        /// Raised by StartOrderAsync when no deep-link navigation happened. It is also raised once
        /// after a menu reload when ShouldScrollToMenu is set.
        /// </summary>
        public Interaction ScrollToMenuInteraction { get; } = new Interaction();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        private bool ShouldScrollToMenu
        {
            get => _shouldScrollToMenu;
            set
            {
                if (_shouldScrollToMenu == value)
                {
                    return;
                }

                _shouldScrollToMenu = value;
                RaisePropertyChanged();
            }
        }

        private bool _isAuthorized;

        /// <summary>
        /// True only for a non-guest session. Changing it also raises a change for
        /// GetStartedCommand, whose action branches on this value.
        /// </summary>
        public bool IsAuthorized
        {
            get => _isAuthorized;
            private set
            {
                if (_isAuthorized == value)
                {
                    return;
                }

                _isAuthorized = value;
                RaisePropertyChanged(nameof(GetStartedCommand));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Holds the profile's first name and stays empty until SetWelcomeHeaderItemTitleAsync
        /// succeeds. It is passed to the header title in RefreshRemoteConfigRelatedContent.
        /// </summary>
        private string _userName = string.Empty;

        private string UserName
        {
            get => _userName;
            set
            {
                if (string.Equals(_userName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _userName = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// True when the recent-orders list is empty after a refresh. It picks the footer
        /// description together with IsAuthorized.
        /// </summary>
        private bool _isFirstOrder;

        private bool IsFirstOrder
        {
            get => _isFirstOrder;
            set
            {
                if (_isFirstOrder == value)
                {
                    return;
                }

                _isFirstOrder = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The body section currently shown. It starts at the enum's default value until OpenMenu,
        /// OpenRecents or OpenFavorites sets it, and ReloadContentAsync swaps the menu in only when
        /// it is Menu.
        /// </summary>
        private WelcomeSection _SelectedHeaderSection;

        public WelcomeSection SelectedHeaderSection
        {
            get => _SelectedHeaderSection;
            private set
            {
                if (_SelectedHeaderSection == value)
                {
                    return;
                }

                _SelectedHeaderSection = value;
                RaisePropertyChanged();
            }
        }

        private OrderBarViewModel _OrderBar;

        public OrderBarViewModel OrderBar
        {
            get => _OrderBar;
            private set
            {
                if (Equals(_OrderBar, value))
                {
                    return;
                }

                _OrderBar = value;
                RaisePropertyChanged();
            }
        }

        public Command NavigateToLogInCommand => CommandProvider.GetForAsync(NavigateToLogInAsync);

        public Command NavigateToSignUpCommand => CommandProvider.GetForAsync(NavigateToSignUpAsync);

        public Command StartOrderCommand => CommandProvider.GetForAsync(StartOrderAsync);

        public Command OpenMenuCommand => CommandProvider.Get(OpenMenu);

        public Command OpenRecentsCommand => CommandProvider.Get(OpenRecents);

        public Command OpenFavoritesCommand => CommandProvider.Get(OpenFavorites);

        public Command NavigateToLearnMoreCommand => CommandProvider.Get(NavigateToLearnMore);

        public Command GetStartedCommand => CommandProvider.Get(GetStarted);

        // The list's taps come from every row (header, footer, favourites, recent orders); only a
        // menu item opens its submenu.
        public Command<object> NavigateToProductDetailsCommand => CommandProvider.Get<object>(item =>
        {
            // Tracking is turned on because this path comes from a user tap; deep-link navigation
            // in HandleNavigationAsync calls NavigateToSubmenu without tracking.
            if (item is WelcomeMenuItemViewModel menuItem)
                NavigateToSubmenu(menuItem, trackAnalytics: true);
        });

        public Command NavigateToEarnPointsCommand => CommandProvider.Get(NavigateToEarnPoints);

        public Command SignInGuestCommand => CommandProvider.GetForAsync(SignInGuestAsync);

        /// <summary>
        /// Current ordering state, taken from EnsureOrderIsConfiguredAsync or from
        /// OrderingStateChanged. Its location decides which menu LoadMenuAsync fetches and whether
        /// NeedToConfigureOrder asks for a location.
        /// </summary>
        private OrderingState _OrderingState;

        private OrderingState OrderingState
        {
            get => _OrderingState;
            set
            {
                if (Equals(_OrderingState, value))
                {
                    return;
                }

                _OrderingState = value;
                RaisePropertyChanged(nameof(NavigateToProductDetailsCommand));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The menu item waiting for the user to choose or confirm a location. HandleResult opens
        /// it after confirmation and then clears it together with SelectedMenuItemParameters.
        /// </summary>
        private WelcomeMenuItemViewModel _SelectedMenuItem;

        private WelcomeMenuItemViewModel SelectedMenuItem
        {
            get => _SelectedMenuItem;
            set
            {
                if (Equals(_SelectedMenuItem, value))
                {
                    return;
                }

                _SelectedMenuItem = value;
                RaisePropertyChanged();
            }
        }

        private SubmenuParameters _SelectedMenuItemParameters;

        private SubmenuParameters SelectedMenuItemParameters
        {
            get => _SelectedMenuItemParameters;
            set
            {
                if (Equals(_SelectedMenuItemParameters, value))
                {
                    return;
                }

                _SelectedMenuItemParameters = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Non-null while guest sign-in has failed. Its action retries through SignInGuestCommand,
        /// and IsErrorGuestState follows it.
        /// </summary>
        private EmptyStateViewModel _ErrorGuestState;

        public EmptyStateViewModel ErrorGuestState
        {
            get => _ErrorGuestState;
            private set
            {
                if (Equals(_ErrorGuestState, value))
                {
                    return;
                }

                _ErrorGuestState = value;
                RaisePropertyChanged(nameof(IsErrorGuestState));
                RaisePropertyChanged();
            }
        }

        public bool IsErrorGuestState => ErrorGuestState != null;

        private FavoriteProductsViewModel FavoriteProductsViewModel { get; }

        private RecentOrdersViewModel RecentOrdersViewModel { get; }

        /// <summary>
        /// The favourites and recent-orders commands are forwarded so the view binds to the private
        /// children through this view model.
        /// </summary>
        public Command<IFavoriteProductItemViewModel> RemoveFavoriteProductCommand => FavoriteProductsViewModel.RemoveFavoriteProductCommand;

        public Command<IFavoriteProductItemViewModel> AddToBasketCommand => FavoriteProductsViewModel.AddToBasketCommand;

        public Command<RecentOrderItemViewModel> ReorderCommand => RecentOrdersViewModel.ReorderCommand;

        /// <summary>
        /// The order matters. Authorization builds the header and footer groups that later steps
        /// and OnActivated use. Navigation parameters are handled only after the children and
        /// interactors are initialized, and the completion source is set last.
        /// </summary>
        public override async Task InitializeAsync(WelcomeParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            await CheckAuthorizationAsync(OnCheckAuthorizationSuccessAsync);

            await FavoriteProductsViewModel.InitializeAsync(recreated);

            await RecentOrdersViewModel.InitializeAsync(recreated);

            _recentsAndFavoritesInteractor.Initialize(this);
            OrderBar.Initialize(this);
            
            _welcomeInteractor.Init(this);
            _pushNotificationsPermissionRequester.RequestNotificationPermissionIfNeeded();
            _userTrackingPermissionRequester.RequestUserTrackingPermissionIfNeeded();

            // If the parameters led to another screen, scrolling is not requested. Otherwise
            // ShouldScrollToMenu is taken from the parameters, and is false when there are none.
            if (!await HandleNavigationAsync(parameters))
            {
                ShouldScrollToMenu = parameters?.ShouldScrollToMenu ?? false;
            }

            _initializationCompletionSource.SetResult(true);
        }

        /// <summary>
        /// Returns true only when it navigated somewhere. Targets are checked in a fixed order:
        /// sign-up, recents and favourites, order review, rewards, then submenu, and the first
        /// non-null one wins. For example, parameters carrying both RewardsParameters and
        /// SubmenuParameters open rewards only.
        /// </summary>
        private async Task<bool> HandleNavigationAsync(WelcomeParameters parameters)
        {
            if (parameters == null)
            {
                return false;
            }

            var orderingState = parameters.DeliveryMode;
            var locationId = parameters.LocationId;
            // Runs before any target is checked, so OrderingState is set from DeliveryMode and
            // LocationId for every non-null parameters object, even when no navigation follows.
            OrderingState = await EnsureOrderIsConfiguredAsync(orderingState, locationId);

            SignUpParameters? signUpParameters = parameters.SignUpParameters;
            if (signUpParameters != null)
            {
                _navigationService.NavigateToSignUp(this, signUpParameters);
                return true;
            }

            RecentsAndFavoritesParameters? recentsAndFavoritesParameters = parameters.RecentsAndFavoritesParameters;
            if (recentsAndFavoritesParameters != null)
            {
                _orderingNavigationService.NavigateToRecentsAndFavorites(this, recentsAndFavoritesParameters);
                return true;
            }

            var OrderReviewParameters = parameters.OrderReviewParameters;
            if (OrderReviewParameters != null)
            {
                _orderingNavigationService.NavigateToOrderReview(this, OrderReviewParameters);
                return true;
            }

            RewardsParameters? rewardsParameters = parameters.RewardsParameters;
            if (rewardsParameters != null)
            {
                _rewardsNavigationService.NavigateToRewards(this, rewardsParameters, true);
                return true;
            }

            var submenuParameters = parameters.SubmenuParameters;
            if (submenuParameters != null)
            {
                MenuItem? menuItem = null;
                // For a submenu target, the menu is loaded and shown first. A failed load returns
                // false, so the caller takes its fallback: setting ShouldScrollToMenu or raising
                // the scroll to the menu.
                Menu? menu = await LoadMenuAsync(OrderingState);
                if (menu == null)
                {
                    return false;
                }

                var menuItems = MapMenu(menu);
                await ReloadContentAsync(menuItems);

                // With a product, the item reported through FindMenuItem's out parameter is used,
                // and the returned product item is used only when that out value is null. Without
                // a product, the category id is looked up.
                ProductDetailsParameters? productDetailsParameters = submenuParameters.ProductDetailsParameters;
                if (productDetailsParameters != null)
                {
                    MenuItem? productItem = menu.FindMenuItem(productDetailsParameters.ProductId, out menuItem);
                    menuItem ??= productItem;
                }
                else
                {
                    menuItem = menu.FindMenuItem(submenuParameters.CategoryId, out _);
                }

                if (menuItem != null)
                {
                    // Matches by id against the freshly mapped view models, which are the same
                    // instances now held in _menuGroup. If no top-level item matches, nothing
                    // navigates and the method returns false.
                    WelcomeMenuItemViewModel? item = menuItems.FirstOrDefault(item => item.Id == menuItem.Id);
                    if (item != null)
                    {
                        NavigateToSubmenu(item, submenuParameters);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Runs EnsureOrderConfigurationAsync under a loading notification and returns what the
        /// success callback captured. If the operation does not succeed, the captured value stays
        /// null.
        /// </summary>
        private async Task<OrderingState> EnsureOrderIsConfiguredAsync(DeliveryMode deliveryMode, long locationId)
        {
            OrderingState? orderingState = null;
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => _orderingStateService.EnsureOrderConfigurationAsync(deliveryMode, locationId))
                .OnSuccess(result => orderingState = result)
                .ExecuteAsync();

            return orderingState!;
        }

        /// <summary>
        /// Wraps the session lookup in an operation. onSuccessAsync receives the session, which is
        /// null when none exists.
        /// </summary>
        private async Task CheckAuthorizationAsync(Func<SessionInfo?, CancellationToken, Task> onSuccessAsync)
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _sessionInfoContainer.GetSessionInfoAsync())
                .OnSuccessAsync(onSuccessAsync)
                .ExecuteAsync();
        }

        /// <summary>
        /// Adds the header group and then the footer group to WelcomeItems. Authorized users also
        /// get a section selector in the header, and their title is filled in from the profile in
        /// the background. A null session triggers a guest sign-in; a guest session does not.
        /// </summary>
        private async Task OnCheckAuthorizationSuccessAsync(SessionInfo? sessionInfo, CancellationToken cancellationToken)
        {
            // IsGuest == false is false for a null session, so both "no session" and "guest
            // session" give IsAuthorized false.
            IsAuthorized = sessionInfo?.IsGuest == false;

            var welcomeHeaderItems = new GroupingObservableCollection(new EmptySectionHeaderViewModel());
            _welcomeHeaderItem = WelcomeHeaderItemViewModel.Create(!IsAuthorized);
            welcomeHeaderItems.Add(_welcomeHeaderItem);
            if (IsAuthorized)
            {
                SetWelcomeHeaderItemTitleAsync().FireAndForget();
                welcomeHeaderItems.Add(new WelcomeSectionSelectorViewModel());
            }

            WelcomeItems.Add(welcomeHeaderItems);

            var welcomeFooterGroup = new GroupingObservableCollection(new EmptySectionHeaderViewModel());
            _welcomeFooterItem = WelcomeFooterItemViewModel.Create();
            welcomeFooterGroup.Add(_welcomeFooterItem);
            WelcomeItems.Add(welcomeFooterGroup);

            if (sessionInfo == null)
            {
                await SignInGuestAsync();
            }
        }

        /// <summary>
        /// On success, OnAuthorizeSuccessAsync clears the error state and reloads the menu if an
        /// error was showing; on failure, OnAuthorizeFailed runs. The same method backs the error
        /// state's retry action.
        /// </summary>
        private async Task SignInGuestAsync()
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _signInGuestService.SignInGuestAsync())
                .OnSuccessAsync(_ => OnAuthorizeSuccessAsync())
                .OnError<Exception>(OnAuthorizeFailed)
                .ExecuteAsync();
        }

        /// <summary>
        /// The menu is reloaded only when a previous attempt had failed, because only then is
        /// ErrorGuestState non-null. The error state is cleared afterwards in both cases.
        /// </summary>
        private async Task OnAuthorizeSuccessAsync()
        {
            if (ErrorGuestState != null)
            {
                var menuItems = await RefreshMenuAsync();
                await ReloadContentAsync(menuItems);
            }

            ErrorGuestState = null;
        }

        /// <summary>
        /// The first failure is absorbed by showing the error state. A failure while the error
        /// state is already shown sets Handled to false, so the operation framework treats that
        /// error as unhandled.
        /// </summary>
        private void OnAuthorizeFailed(OperationError<Exception> operationError)
        {
            if (ErrorGuestState == null)
            {
                ErrorGuestState = new EmptyStateViewModel(
                    EmptyStateImage.DefaultLight,
                    Strings.Welcome_ErrorGuestState_Title,
                    Strings.Welcome_ErrorGuestState_Description,
                    Strings.Welcome_ErrorGuestState_ActionTitle,
                    SignInGuestCommand);
            }
            else
            {
                operationError.Handled = false;
            }
        }

        /// <summary>
        /// Refreshes the child list first, so IsFirstOrder reflects the new data before the footer
        /// description is updated.
        /// </summary>
        private async Task RefreshRecentOrdersAsync()
        {
            await RecentOrdersViewModel.RefreshRecentOrdersAsync();
            IsFirstOrder = !RecentOrdersViewModel.RecentOrders.Any();
            _welcomeFooterItem.UpdateDescription(!IsAuthorized, IsFirstOrder);
        }

        /// <summary>
        /// This is async void. The collection subscriptions and child activation run immediately;
        /// the remote-config and ordering-state steps run only after initialization completes. All
        /// subscriptions are tied to LifecycleDisposable and end with it.
        /// </summary>
        protected override async void OnActivated()
        {
            base.OnActivated();

            // Weak subscriptions keep the body in sync when the list of the visible section
            // changes.
            FavoriteProductsViewModel.FavoriteProducts
                .CollectionChangedWeakSubscribe(FavoriteProducts_CollectionChanged)
                .TrackBy(LifecycleDisposable);

            RecentOrdersViewModel.RecentOrders
                .CollectionChangedWeakSubscribe(RecentOrders_CollectionChanged)
                .TrackBy(LifecycleDisposable);

            FavoriteProductsViewModel.Activate();
            RecentOrdersViewModel.Activate();

            // Waits for InitializeAsync, so the header and footer items are built before
            // RefreshRemoteConfigRelatedContent touches them.
            await _initializationCompletionSource.Task;

            // Content is first applied with the config that is already active, then applied again
            // after new values are fetched and activated.
            RefreshRemoteConfigRelatedContent();

            await FetchAndActivateRemoteConfigAsync();

            RefreshRemoteConfigRelatedContent();

            // One observable, subscribed on the task pool and observed on the dispatcher, feeds
            // both this view model and the order bar.
            var orderingStateObservable = _orderingStateService.OrderingStateChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher);

            orderingStateObservable
                .Subscribe(OrderingState_Changed)
                .TrackBy(LifecycleDisposable);

            OrderBar.Activate(orderingStateObservable, LifecycleDisposable);

            // Recent orders are fetched only for signed-in users, so guests keep the initial
            // IsFirstOrder value.
            if (IsAuthorized)
            {
                RefreshRecentOrdersAsync().FireAndForget();
            }
        }

        /// <summary>
        /// Fetches and then activates the remote config, in that order, under a loading
        /// notification with a delay argument of 100.
        /// </summary>
        private async Task FetchAndActivateRemoteConfigAsync()
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification(100)
                .WithExpressionAsync(async cancellationToken =>
                {
                    await _remoteConfigService.FetchSafelyAsync();
                    await _remoteConfigService.ActivateSafelyAsync();
                })
                .ExecuteAsync();
        }

        /// <summary>
        /// Re-applies every header and footer value that can depend on remote config or dynamic
        /// images.
        /// </summary>
        private void RefreshRemoteConfigRelatedContent()
        {
            _welcomeHeaderItem.SetHeroImageUrl(_dynamicImagesService);
            _welcomeHeaderItem.SetStartOrderButtonText(Strings.Home_StartOrderButton);
            _welcomeHeaderItem.SetTitle(!IsAuthorized, UserName);
            _welcomeFooterItem.UpdateDescription(!IsAuthorized, IsFirstOrder);
        }

        /// <summary>
        /// This async void subscriber handles each emission: it stores the state, reloads the menu
        /// for that location and, if requested, scrolls to the menu once. Overlapping emissions are
        /// serialized only inside ReloadContentAsync.
        /// </summary>
        private async void OrderingState_Changed(OrderingState orderingState)
        {
            OrderingState = orderingState;
            var menuItems = await RefreshMenuAsync();
            await ReloadContentAsync(menuItems);

            if (ShouldScrollToMenu)
            {
                ScrollToMenuInteraction.RaiseRequested();
                ShouldScrollToMenu = false;
            }
        }

        /// <summary>
        /// Rebuilds _menuGroup on every call but swaps it into WelcomeItems only when the menu
        /// section is selected; otherwise OpenMenu shows it later.
        /// </summary>
        private async Task ReloadContentAsync(IReadOnlyCollection<WelcomeMenuItemViewModel> menuItems)
        {
            await _semaphore.WaitAsync();
            try
            {
                _menuGroup = new GroupingObservableCollection(new EmptySectionHeaderViewModel(), menuItems);
                if (SelectedHeaderSection == WelcomeSection.Menu)
                {
                    UpdateWelcomeItems(_menuGroup);
                }
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Fetches the short profile without forcing an update, then sets the header title from the
        /// first name. It is started fire-and-forget from OnCheckAuthorizationSuccessAsync.
        /// </summary>
        public async Task SetWelcomeHeaderItemTitleAsync()
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification(delay: 700)
                .WithExpressionAsync(cancellationToken => _userShortProfileService.GetShortProfileAsync(forceUpdate: false, cancellationToken))
                .OnSuccess(userShortProfile =>
                {
                    UserName = userShortProfile.FirstName;
                    _welcomeHeaderItem.SetTitle(!IsAuthorized, UserName);
                })
                .ExecuteAsync();
        }

        /// <summary>
        /// A failed or skipped menu load yields an empty list, so the menu group is rebuilt empty
        /// rather than keeping the previous items.
        /// </summary>
        private async Task<IReadOnlyCollection<WelcomeMenuItemViewModel>> RefreshMenuAsync()
        {
            Menu? menu = await LoadMenuAsync(OrderingState);
            return menu == null
                ? new List<WelcomeMenuItemViewModel>()
                : MapMenu(menu);
        }

        /// <summary>
        /// Maps only the top-level MenuItems, one view model each, keeping menu order.
        /// </summary>
        private IReadOnlyCollection<WelcomeMenuItemViewModel> MapMenu(Menu menu)
        {
            return menu.MenuItems
                .Select(WelcomeMenuItemViewModel.Create)
                .ToList();
        }

        /// <summary>
        /// With a location id, fetches that location's menu and passes any NotFoundException to the
        /// interactor's handler. Otherwise, including when the state is null, it fetches the core
        /// menu. Returns null if the operation did not succeed.
        /// </summary>
        private async Task<Menu?> LoadMenuAsync(OrderingState orderingState)
        {
            Menu? menu = null;
            if (orderingState?.LocationId.HasValue == true)
            {
                var locationId = orderingState.LocationId.Value;
                await _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(cancellationToken => _menuService.GetMenuAsync(locationId, cancellationToken))
                    .OnSuccess(result => menu = result)
                    .OnErrorAsync<NotFoundException>(_welcomeInteractor.HandleLocationNotFoundExceptionAsync)
                    .ExecuteAsync();
            }
            else
            {
                await _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(cancellationToken => _menuService.GetCoreMenuAsync(cancellationToken))
                    .OnSuccess(result => menu = result)
                    .ExecuteAsync();
            }

            return menu;
        }

        /// <summary>
        /// The Facebook session is logged out before navigating; tracking runs after navigation.
        /// </summary>
        private async Task NavigateToLogInAsync()
        {
            await _facebookService.LogoutAsync();
            _navigationService.NavigateToLogIn(this);
            Analytics.Current.TrackHomeSignIn();
        }

        private async Task NavigateToSignUpAsync()
        {
            await _facebookService.LogoutAsync();
            _navigationService.NavigateToSignUp(this);
            Analytics.Current.TrackHomeCreateAccount();
        }

        /// <summary>
        /// Asks the call-to-actions service for a deep link. If the link maps to side-bar
        /// parameters, their WelcomeParameters go through HandleNavigationAsync. The menu is
        /// scrolled to whenever nothing navigated, including when there is no link or no
        /// parameters. Start-order tracking runs in every case.
        /// </summary>
        private async Task StartOrderAsync()
        {
            Uri? deepLinkUri = await RetrieveStartOrderDeepLinkAsync();

            var isActionPerformed = false;
            if (deepLinkUri != null)
            {
                var deepLink = new FrameworkDeepLink(deepLinkUri);
                SideBarParameters? parameters = _menuDeepLinkHandler.CreateNavigationParameters(deepLink);

                if (parameters != null)
                {
                    isActionPerformed = await HandleNavigationAsync(parameters.WelcomeParameters);
                }
            }

            if (!isActionPerformed)
            {
                ScrollToMenuInteraction.RaiseRequested();
            }
            WelneRo.Framework.Application.Analytics.AnalyticsExtensions.TrackStartOrder(Analytics.Current, "home");
        }

        /// <summary>
        /// Runs without a loading notification. A failed lookup leaves the result null.
        /// </summary>
        private async Task<Uri?> RetrieveStartOrderDeepLinkAsync()
        {
            Uri? deepLinkUri = null;
            await _operationFactory.Create(this)
                .WithExpressionAsync(cancellationToken => _callToActionsService.GetHomeStartOrderButtonDeepLinkAsync())
                .OnSuccess(result =>
                {
                    deepLinkUri = result;
                })
                .ExecuteAsync();
            return deepLinkUri;
        }

        private void OpenMenu()
        {
            // Shows the group built by the last ReloadContentAsync. Later reloads replace it while
            // Menu stays selected.
            UpdateWelcomeItems(_menuGroup);
            SelectedHeaderSection = WelcomeSection.Menu;
            Analytics.Current.TrackMenuSubLinks("menu");
        }

        private void OpenRecents()
        {
            ShowOrUpdateRecentOrders();
            SelectedHeaderSection = WelcomeSection.Recents;
            Analytics.Current.TrackMenuSubLinks("recents");
        }

        /// <summary>
        /// Only the visible section is rebuilt when its list changes. A hidden list is picked up
        /// when its section is opened.
        /// </summary>
        private void RecentOrders_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (SelectedHeaderSection == WelcomeSection.Recents)
            {
                ShowOrUpdateRecentOrders();
            }
        }

        /// <summary>
        /// Each entry of the recent-orders collection is a group and becomes one body group. An
        /// empty list shows a single group holding the child's empty state.
        /// </summary>
        private void ShowOrUpdateRecentOrders()
        {
            if (RecentOrdersViewModel.RecentOrders.Any())
            {
                UpdateWelcomeItems(RecentOrdersViewModel.RecentOrders.ToArray());
            }
            else
            {
                var emptySectionHeaderViewModel = new EmptySectionHeaderViewModel();
                var grouping = new GroupingObservableCollection(
                    emptySectionHeaderViewModel,
                    new IViewModel[] { RecentOrdersViewModel.EmptyState });
                UpdateWelcomeItems(grouping);
            }
        }

        private void OpenFavorites()
        {
            ShowOrUpdateFavoriteProducts();
            SelectedHeaderSection = WelcomeSection.Favorites;
            Analytics.Current.TrackMenuSubLinks("favorites");
        }

        private void FavoriteProducts_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (SelectedHeaderSection == WelcomeSection.Favorites)
            {
                ShowOrUpdateFavoriteProducts();
            }
        }

        /// <summary>
        /// Each entry of the favourites collection is a group and becomes one body group. An empty
        /// list shows a single group holding the child's empty state.
        /// </summary>
        private void ShowOrUpdateFavoriteProducts()
        {
            if (FavoriteProductsViewModel.FavoriteProducts.Any())
            {
                UpdateWelcomeItems(FavoriteProductsViewModel.FavoriteProducts.ToArray());
            }
            else
            {
                var emptySectionHeaderViewModel = new EmptySectionHeaderViewModel();
                var grouping = new GroupingObservableCollection(
                    emptySectionHeaderViewModel,
                    new IViewModel[] { FavoriteProductsViewModel.EmptyState });
                UpdateWelcomeItems(grouping);
            }
        }

        /// <summary>
        /// Replaces the body groups between header and footer with newWelcomeGroups by inserting
        /// first and then removing the old groups, which have shifted past the new ones. Example:
        /// header, two old groups and footer give a count of 4, so removeCount is 2. Inserting
        /// three groups at index 1 gives 7 items, and removing 2 from index 4 leaves header, three
        /// new groups and footer. With only header and footer present, it just inserts.
        /// </summary>
        private void UpdateWelcomeItems(params GroupingObservableCollection[] newWelcomeGroups)
        {
            if (WelcomeItems.Count > WelcomeHeaderGroupCount + WelcomeFooterGroupCount)
            {
                // This takes the group just after the header, which is the current body group or
                // the footer when there is no body. It is the first of the old groups.
                var welcomeFooterGroup = WelcomeItems[WelcomeHeaderGroupCount];
                // Every group between the header and the footer counts as an old body group.
                var removeCount = WelcomeItems.Count - WelcomeHeaderGroupCount - WelcomeFooterGroupCount;
                WelcomeItems.InsertRange(WelcomeHeaderGroupCount, newWelcomeGroups);
                var index = WelcomeHeaderGroupCount + newWelcomeGroups.Length;
                WelcomeItems.RemoveRange(index, removeCount);
            }
            else
            {
                WelcomeItems.InsertRange(WelcomeHeaderGroupCount, newWelcomeGroups);
            }
        }

        private void NavigateToLearnMore()
        {
            _rewardsNavigationService.NavigateToLoyaltyProgramDetails(this, fromSideBar: false);
        }

        /// <summary>
        /// Authorized users go to rewards with default parameters; others get
        /// ScrollToHomeInteraction. The start button is tracked either way.
        /// </summary>
        private void GetStarted()
        {
            if (IsAuthorized)
            {
                _rewardsNavigationService.NavigateToRewards(this, new RewardsParameters(), false);
            }
            else
            {
                ScrollToHomeInteraction.RaiseRequested();
            }

            Analytics.Current.TrackOrderStartButton();
        }

        public void OnLocationChanged(Point p)
        {
        }

        /// <summary>
        /// Any permission change, whether granted or denied, unsubscribes this handler from the
        /// geolocation service.
        /// </summary>
        public void OnLocationPermissionChanged(bool isGeolocationAllowed)
        {
            _geolocationService.UnsubscribeLocationAwareHandler(this);
        }

        /// <summary>
        /// Returns true when it has asked the interactor for a location step, so the caller must
        /// wait for HandleResult. A state without a location requests location selection. With a
        /// location and fewer than one product, it requests confirmation if none was confirmed yet
        /// or the last one is at least the interval old. A null OrderingState returns false.
        /// </summary>
        private bool NeedToConfigureOrder()
        {
            if (OrderingState != null && OrderingState.LocationId == null)
            {
                _welcomeInteractor.RequestSelectLocation();
                return true;
            }

            // Example: if the interval is 30 minutes, a confirmation made 10 minutes ago
            // suppresses the dialog, while one made 30 or more minutes ago shows it again.
            var needShowConfirmationDialog = !_lastOrderConfigurationConfirmationDate.HasValue ||
                _lastOrderConfigurationConfirmationDate.HasValue && (DateTime.Now - _lastOrderConfigurationConfirmationDate) >= Constants.ConfirmationDialog.UserConfirmationInterval;

            if (OrderingState != null &&
                OrderingState.ProductsCount < 1 &&
                needShowConfirmationDialog)
            {
                var parameters = new LocationSettingsConfirmationParameters(hasConfirmationAction: true);
                _welcomeInteractor.RequestChangeLocationConfirmation(parameters);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Stores the item and its parameters before checking the configuration, so HandleResult
        /// can resume them after a location dialog. Analytics is tracked even when navigation is
        /// deferred.
        /// </summary>
        private void NavigateToSubmenu(WelcomeMenuItemViewModel item, SubmenuParameters? submenuParameters = null, bool trackAnalytics = false)
        {
            SelectedMenuItem = item;
            SelectedMenuItemParameters = submenuParameters;

            if (!NeedToConfigureOrder())
            {
                ShowItemDetails(item, submenuParameters);
            }

            if (trackAnalytics)
            {
                Analytics.Current.TrackCategorySelection(item.Title);
            }
        }

        /// <summary>
        /// This async void callback lets the interactor decide whether the configuration was
        /// confirmed. With a pending menu item, confirmation records the time and opens the item,
        /// and the pending item is cleared either way. Without a pending item, the result goes to
        /// the order bar.
        /// </summary>
        public async void HandleResult(ResultCode resultCode, Result result)
        {
            var isConfigurationConfirmed = await _welcomeInteractor.HandleAsync(resultCode, result);
            if (SelectedMenuItem != null)
            {
                if (isConfigurationConfirmed)
                {
                    _lastOrderConfigurationConfirmationDate = DateTime.Now;
                    ShowItemDetails(SelectedMenuItem, SelectedMenuItemParameters);
                }

                SelectedMenuItem = null;
                SelectedMenuItemParameters = null;
            }
            else
            {
                OrderBar.HandleResult(resultCode, result);
            }
        }

        /// <summary>
        /// Categories whose CategoryDisplayMode is ItemsAsSizes open the tacos screen with an empty
        /// second argument. Other categories open the submenu, and non-categories open product
        /// details. Selection is tracked for tacos and products but not for submenus.
        /// </summary>
        private void ShowItemDetails(WelcomeMenuItemViewModel item, SubmenuParameters? submenuParameters = null)
        {
            if (item.IsCategory)
            {
                if (item.CategoryDisplayMode == CategoryDisplayMode.ItemsAsSizes)
                {
                    AnalyticsExtensions.TrackSelectItem(AppAnalytics.Instance, item, _menuGroup);
                    _mitenexMenuNavigationService.NavigateToTacos(this, new TacosParameters(item.Id, "", TacosMode.Default));
                    return;
                }

                // Rebuilt from the item, so the category id and title always match the tapped
                // item. Only the incoming ProductDetailsParameters are carried over.
                submenuParameters = new SubmenuParameters
                {
                    CategoryId = item.Id,
                    CategoryTitle = item.Title,
                    ProductDetailsParameters = submenuParameters?.ProductDetailsParameters
                };

                _mitenexMenuNavigationService.NavigateToSubmenu(this, submenuParameters);
            }
            else
            {
                AnalyticsExtensions.TrackSelectItem(AppAnalytics.Instance, item, _menuGroup);
                _mitenexMenuNavigationService.NavigateToProductDetails(this, new ProductDetailsParameters(item.Id, ProductDetailsMode.Default));
            }
        }

        private void NavigateToEarnPoints()
        {
            _rewardsNavigationService.NavigateToEarnPoints(this);
            Analytics.Current.TrackEarnQr();
        }
    }
}
