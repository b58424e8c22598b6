/*
 * Drives the home screen: it works out whether the user is a guest, then loads the user name,
 * featured products, favourites and loyalty data, and exposes them through change-notifying
 * properties and child view models. InitializeAsync looks up the user first because the favourite
 * loads and the featured-products guest flag read `_isLoggedIn` and `IsGuest`. It then starts the
 * remaining loads without waiting for them and completes `_initializationCompletionSource`.
 * OnActivated rebuilds the hero image around a remote-config fetch, then waits on that source
 * before setting the action button text. The order button follows a remote call-to-action deep
 * link when one can be handled and otherwise falls back to order or welcome navigation, while
 * results from screens opened here come back through HandleResult.
 */
using WelneRo.ZalnoRel.Common.Utils;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.CallToActions;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.DynamicImages;
using WelneRo.Framework.Operations;
using WelneRo.Framework.PushNotifications;
using WelneRo.Framework.RemoteConfig;
using WelneRo.Framework.SuggestedSell;
using WelneRo.Framework.User;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.Services.Concurrency;
using WelneRo.ZalnoRel.Application.Services.GiftCard;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.Loyalty;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.Menu;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Application.UserInteraction;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dialog.InformationDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites;
using WelneRo.ZalnoRel.Presentation.ViewModels.LoyaltyPoints;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Menu;
using WelneRo.ZalnoRel.Presentation.ViewModels.Offers;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PridetecAnalyticsService = WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Home
{
    /// <summary>
    /// Lifecycle view model that takes HomeParameters. As a result handler it receives results
    /// through HandleResult from screens opened with this view model as the source.
    /// </summary>
    public class HomeViewModel : LifecycleViewModelBase<HomeParameters>, ILifecycleViewModelWithResultHandler, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IUserService _userService;
        private readonly IOperationFactory _operationFactory;
        private readonly IFavoriteLocationService _favoriteLocationService;
        private readonly IFavoriteProductsService _favoriteProductsService;
        private readonly IGiftCardService _giftCardService;
        private readonly ILoyaltyService _loyaltyService;
        private readonly ILogger _logger;
        private readonly IMainMediator _mainMediator;
        private readonly IFeaturedProductsService _featuredProductsService;
        private readonly IPushNotificationsPermissionRequester _pushNotificationsPermissionRequester;
        private readonly IUserTrackingPermissionRequester _userTrackingPermissionRequester;
        private readonly IAuthenticationService _authenticationService;
        private readonly IBritefenService _britefenService;
        private readonly IRemoteConfigService _remoteConfigService;
        private readonly IDynamicImagesService _dynamicImagesService;
        private readonly ICallToActionsService _callToActionsService;
        private readonly IDeepLinkHandlerLookup<IPridetecDeepLinkHandler> _deepLinkHandlerLookup;
        private readonly ISuggestedSellService _suggestedSellService;
        private readonly ILoyaltyMediator _loyaltyMediator;
        private readonly ISchedulerProvider _schedulerProvider;

        /// <summary>
        /// Completed once, at the end of InitializeAsync. OnActivated awaits it so that
        /// RefreshActionText runs only after IsGuest has been set, even when activation happens
        /// before initialization finishes. TrySetResult does not throw if initialization runs a
        /// second time.
        /// </summary>
        private readonly TaskCompletionSource<bool> _initializationCompletionSource = new TaskCompletionSource<bool>();

        /// <summary>
        /// False until InitializeUserInfoAsync sets it. That method keeps it the opposite of
        /// IsGuest, and it gates favourite loading, the welcome text and the order button route.
        /// </summary>
        private bool _isLoggedIn;
        /// <summary>
        /// Filled by RefreshWelcomeTextAsync and read only by WelcomeText.
        /// </summary>
        private string _username;

        /// <summary>
        /// Stores the services and builds the child view models. orderService,
        /// inAppNotificationService, userInteractionService and orderOptionsService are not kept as
        /// fields; they are passed only to the featured-products child.
        /// </summary>
        public HomeViewModel(
            INavigationService navigationService,
            IUserService userService,
            IOperationFactory operationFactory,
            IFavoriteLocationService favoriteLocationService,
            IFavoriteProductsService favoriteProductsService,
            IGiftCardService giftCardService,
            ILoyaltyService loyaltyService,
            ILoggerFactory loggerFactory,
            IMainMediator mainMediator,
            IFeaturedProductsService featuredProductsService,
            IOrderService orderService,
            IPushNotificationsPermissionRequester pushNotificationsPermissionRequester,
            IUserTrackingPermissionRequester userTrackingPermissionRequester,
            IInAppNotificationService inAppNotificationService,
            IAuthenticationService authenticationService,
            IUserInteractionService userInteractionService,
            IBritefenService britefenService,
            IOrderOptionsService orderOptionsService,
            IRemoteConfigService remoteConfigService,
            IDynamicImagesService dynamicImagesService,
            ICallToActionsService callToActionsService,
            IDeepLinkHandlerLookup<IPridetecDeepLinkHandler> deepLinkHandlerLookup,
            ISuggestedSellService suggestedSellService,
            ILoyaltyMediator loyaltyMediator,
            ISchedulerProvider schedulerProvider)
        {
            _navigationService = navigationService;
            _userService = userService;
            _operationFactory = operationFactory;
            _favoriteLocationService = favoriteLocationService;
            _favoriteProductsService = favoriteProductsService;
            _giftCardService = giftCardService;
            _loyaltyService = loyaltyService;
            _logger = loggerFactory.CreateLogger<HomeViewModel>();
            _mainMediator = mainMediator;
            _featuredProductsService = featuredProductsService;
            _pushNotificationsPermissionRequester = pushNotificationsPermissionRequester;
            _userTrackingPermissionRequester = userTrackingPermissionRequester;
            _authenticationService = authenticationService;
            _britefenService = britefenService;
            _remoteConfigService = remoteConfigService;
            _dynamicImagesService = dynamicImagesService;
            _callToActionsService = callToActionsService;
            _deepLinkHandlerLookup = deepLinkHandlerLookup;
            _suggestedSellService = suggestedSellService;
            _loyaltyMediator = loyaltyMediator;
            _schedulerProvider = schedulerProvider;

            // The children are built here, before InitializeAsync and the commands run, so those
            // methods can use them directly. The loyalty points child shares the same loyalty
            // mediator as this view model.
            LoyaltyPointsViewModel = new LoyaltyPointsViewModel(loyaltyMediator);
            // The navigateToOrderOptions callback starts the change-order-type flow with this view
            // model as the source. An Ok OrderOptionResult that arrives in HandleResult is passed
            // back to this child through FinishActionAfterOrderCreationIfNeeded.
            HomeFavoriteProductsViewModel = new HomeFeaturedProductsViewModel(
                operationFactory,
                mainMediator,
                featuredProductsService,
                orderService,
                favoriteProductsService,
                inAppNotificationService,
                userService,
                loggerFactory,
                userInteractionService,
                _britefenService,
                orderOptionsService,
                navigateToOrderOptions: () => orderOptionsService.StartFlowChangeOrderTypeAsync(this, false));
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Commands come from CommandProvider: Get wraps synchronous methods and GetForAsync wraps
        /// Task-returning ones.
        /// </summary>
        public Command StartAccountCommand
        {
            get { return CommandProvider.Get(StartAccount); }
        }

        public Command StartOrderCommand
        {
            get { return CommandProvider.GetForAsync(StartOrderAsync); }
        }

        public Command BuyGiftCardCommand
        {
            get { return CommandProvider.GetForAsync(BuyGiftCardAsync); }
        }

        /// <summary>
        /// Repeats the data refresh from initialization. It does not query guest status again, so
        /// it reuses the IsGuest value from the last InitializeUserInfoAsync.
        /// </summary>
        public Command RefreshCommand
        {
            get { return CommandProvider.GetForAsync(RefreshDataAsync); }
        }

        private const string TestDescriptionText =
            "Lorem ipsum dolor sit amet, consectetur adipiscing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua. Ut enim ad minim veniam, quis nostrud exercitation ullamco laboris nisi ut aliquip ex ea commodo consequat. Duis aute irure dolor in reprehenderit in voluptate velit esse cillum dolore eu fugiat nulla pariatur. Excepteur sint occaecat cupidatat non proident, sunt in culpa qui officia deserunt mollit anim id est laborum. Lorem ipsum dolor sit amet, consectetur adipiscing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua. Ut enim ad minim veniam.";

        private bool _isGuest;
        /// <summary>
        /// The setter also raises IsRewardsSectionVisible, because that property is derived from
        /// this value and would not update in the view otherwise.
        /// </summary>
        public bool IsGuest
        {
            get
            {
                return _isGuest;
            }
            private set
            {
                if (_isGuest == value)
                    return;

                _isGuest = value;
                RaisePropertyChanged(nameof(IsRewardsSectionVisible));
                RaisePropertyChanged(nameof(IsGuest));
            }
        }

        private bool _isRewardsAvailable;
        /// <summary>
        /// Set from the loyalty service during user-info initialization. It is separate from
        /// IsRewardsSectionVisible and does not feed into it.
        /// </summary>
        public bool IsRewardsAvailable
        {
            get
            {
                return _isRewardsAvailable;
            }
            private set
            {
                if (_isRewardsAvailable == value)
                    return;

                _isRewardsAvailable = value;
                RaisePropertyChanged(nameof(IsRewardsAvailable));
            }
        }

        private bool _isLoyaltyLoading;

        /// <summary>
        /// Set to true in the OnStart of the loyalty operation and set back to false in
        /// OnLoyaltyInfoLoaded. It also raises IsRewardsSectionVisible, which depends on it.
        /// </summary>
        public bool IsLoyaltyLoading
        {
            get
            {
                return _isLoyaltyLoading;
            }
            private set
            {
                if (_isLoyaltyLoading == value)
                    return;

                _isLoyaltyLoading = value;
                RaisePropertyChanged(nameof(IsRewardsSectionVisible));
                RaisePropertyChanged(nameof(IsLoyaltyLoading));
            }
        }

        /// <summary>
        /// Example: a signed-in user whose loyalty load is running gives false and true, so the
        /// section is hidden. Once the load succeeds it is false and false, and the section is
        /// shown. Guests never see it.
        /// </summary>
        public bool IsRewardsSectionVisible => !IsGuest && !IsLoyaltyLoading;

        /// <summary>
        /// A signed-in user with a non-blank name gets the name formatted into the welcome
        /// template. A signed-in user with a null or blank name, and any guest, get the generic
        /// welcome string.
        /// </summary>
        public string WelcomeText
        {
            get
            {
                if (_isLoggedIn)
                {
                    return !string.IsNullOrWhiteSpace(_username)
                        ? string.Format(Strings.Home_WelcomeUsernameTemplate_Text, _username)
                        : Strings.Home_Welcome_Text;
                }

                return Strings.Home_Welcome_Text;
            }
        }

        private string _actionText;
        /// <summary>
        /// Compared ordinally, so assigning the same text raises no change notification. The only
        /// writer is RefreshActionText.
        /// </summary>
        public string ActionText
        {
            get => _actionText;
            private set
            {
                if (string.Equals(_actionText, value, StringComparison.Ordinal))
                    return;

                _actionText = value;
                RaisePropertyChanged(nameof(ActionText));
            }
        }

        private CachedImageViewModel _heroImageViewModel;
        /// <summary>
        /// Replaced on every activation with a new instance. A change notification is raised only
        /// when Equals reports a difference.
        /// </summary>
        public CachedImageViewModel HeroImageViewModel
        {
            get
            {
                return _heroImageViewModel;
            }
            private set
            {
                if (Equals(_heroImageViewModel, value))
                    return;

                _heroImageViewModel = value;
                RaisePropertyChanged(nameof(HeroImageViewModel));
            }
        }

        private LoyaltyPointsViewModel _loyaltyPointsViewModel;
        /// <summary>
        /// Assigned once in the constructor. Loading, error and point updates are pushed into this
        /// instance rather than replacing it.
        /// </summary>
        public LoyaltyPointsViewModel LoyaltyPointsViewModel
        {
            get
            {
                return _loyaltyPointsViewModel;
            }
            private set
            {
                if (Equals(_loyaltyPointsViewModel, value))
                    return;

                _loyaltyPointsViewModel = value;
                RaisePropertyChanged(nameof(LoyaltyPointsViewModel));
            }
        }

        private HomeFeaturedProductsViewModel _homeFavoriteProductsViewModel;
        public HomeFeaturedProductsViewModel HomeFavoriteProductsViewModel
        {
            get
            {
                return _homeFavoriteProductsViewModel;
            }
            private set
            {
                if (Equals(_homeFavoriteProductsViewModel, value))
                    return;

                _homeFavoriteProductsViewModel = value;
                RaisePropertyChanged(nameof(HomeFavoriteProductsViewModel));
            }
        }

        private RewardsContainerViewModel _rewardsContainerViewModel;
        /// <summary>
        /// Null until the first successful loyalty load. After that, UpdateRewards replaces it on
        /// each success.
        /// </summary>
        public RewardsContainerViewModel RewardsContainerViewModel
        {
            get
            {
                return _rewardsContainerViewModel;
            }
            private set
            {
                if (Equals(_rewardsContainerViewModel, value))
                    return;

                _rewardsContainerViewModel = value;
                RaisePropertyChanged(nameof(RewardsContainerViewModel));
            }
        }

        private MyOffersViewModel _myOffersViewModel;
        /// <summary>
        /// Null until the first successful loyalty load. After that, OnLoyaltyInfoLoaded replaces
        /// it on each success.
        /// </summary>
        public MyOffersViewModel MyOffersViewModel
        {
            get
            {
                return _myOffersViewModel;
            }
            private set
            {
                if (Equals(_myOffersViewModel, value))
                    return;

                _myOffersViewModel = value;
                RaisePropertyChanged(nameof(MyOffersViewModel));
            }
        }

        /// <summary>
        /// The order matters here. Guest status must be known before favourites and the data
        /// refresh run, and the completion source is set only after those loads have been started.
        /// </summary>
        public override async Task InitializeAsync(HomeParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);
            // Sets `_isLoggedIn`, IsGuest and IsRewardsAvailable. The two TryInitialize calls and
            // RefreshDataAsync read these values.
            await InitializeUserInfoAsync();
            TryInitializeFavoriteLocations();
            TryInitializeFavoriteProducts();
            // Only starts background loads, so the completion source below may be set before
            // products, welcome text or loyalty data arrive.
            await RefreshDataAsync();
            _initializationCompletionSource.TrySetResult(true);
            // Runs after initialization so that account navigation requested through the
            // parameters opens on top of an initialized home screen. The returned flag is not used
            // here.
            HandleNavigation(parameters);
        }

        /// <summary>
        /// Runs on each activation. The hero image is built first from the current URLs so the view
        /// has an image right away, then built again once remote config may have changed those
        /// URLs.
        /// </summary>
        protected override async void OnActivated()
        {
            base.OnActivated();

            HeroImageViewModel = new CachedImageViewModel(
                    _dynamicImagesService.GetHomeHeroImageUrl(),
                    _dynamicImagesService.GetDefaultHomeHeroImageUrl());

            // Fetches and activates remote config behind a loading notification. The URLs read
            // next can therefore reflect newly activated values.
            await FetchAndActivateRemoteConfigAsync();

            HeroImageViewModel = new CachedImageViewModel(
                    _dynamicImagesService.GetHomeHeroImageUrl(),
                    _dynamicImagesService.GetDefaultHomeHeroImageUrl());

            // Waits until InitializeAsync has set IsGuest, so the button text matches the resolved
            // user state.
            await _initializationCompletionSource.Task;

            RefreshActionText(IsGuest);
        }

        /// <summary>
        /// Passed as the selection callback to each rewards item. It opens the details screen with
        /// the item's title and description.
        /// </summary>
        private void SelectRewardsItem(RewardsItemViewModel rewardsItem)
        {
            _navigationService.NavigateToInformationDetails(this, new InformationDetailsParameters(rewardsItem.Title, rewardsItem.Description));
        }

        /// <summary>
        /// Passed as the selection callback to each offer item. It opens the details screen in the
        /// same way as rewards.
        /// </summary>
        private void SelectOffersItem(OffersItemViewModel offersItem)
        {
            _navigationService.NavigateToInformationDetails(this, new InformationDetailsParameters(offersItem.Title, offersItem.Description));
        }

        /// <summary>
        /// Fetch is awaited before activate, so the activation step can apply the values just
        /// fetched. The operation shows a loading notification while both calls run.
        /// </summary>
        private async Task FetchAndActivateRemoteConfigAsync()
        {
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(async _ =>
                {
                    await _remoteConfigService
                        .FetchSafelyAsync(false);

                    await _remoteConfigService
                        .ActivateSafelyAsync();
                })
                .ExecuteAsync();
        }

        /// <summary>
        /// Returns true only when account parameters are present and account navigation was
        /// started. StartOrderAsync uses this flag to decide whether to fall back to its default
        /// route.
        /// </summary>
        private bool HandleNavigation(HomeParameters parameters)
        {
            // The null-conditional lets a null parameters object behave the same as one without
            // account parameters, and the method then returns false.
            AccountParameters accountParameters = parameters?.AccountParameters;
            if (accountParameters != null)
            {
                _navigationService.NavigateToAccount(this, accountParameters);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Starts three loads without waiting for any of them. Each load reports through its own
        /// properties, and each handles its own errors.
        /// </summary>
        private async Task RefreshDataAsync()
        {
            HomeFavoriteProductsViewModel.InitializeAsync(IsGuest).FireAndForget();
            RefreshWelcomeTextAsync().FireAndForget();
            LoadLoyaltyInfoAsync().FireAndForget();
        }

        /// <summary>
        /// Queries the user service for guest status instead of reading IsGuest. For guests nothing
        /// is started, so IsLoyaltyLoading stays false.
        /// </summary>
        private async Task LoadLoyaltyInfoAsync()
        {
            if (!await _userService.IsGuestAsync())
            {
                // Every Exception type is routed to OnLoyaltyInfoError, and a LoyaltyInfo result
                // goes to OnLoyaltyInfoLoaded. The operation itself is not awaited.
                _operationFactory
                    .Create(this)
                    .WithExpressionAsync(cancellationToken => _loyaltyService.LoadLoyaltyPointsAsync(cancellationToken))
                    .OnError<Exception>(OnLoyaltyInfoError)
                    .OnSuccess<LoyaltyInfo>(OnLoyaltyInfoLoaded)
                    .OnStart(() =>
                    {
                        IsLoyaltyLoading = true;
                        LoyaltyPointsViewModel.SetLoading();
                    })
                    .ExecuteAsync()
                    .FireAndForget();
            }
        }

        /// <summary>
        /// Ignores any result whose code is not Ok. An OrderOptionResult is forwarded to the
        /// featured-products child, and an account result asking for Favorites navigates there with
        /// the chosen item. Other results are dropped.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            if (resultCode != ResultCode.Ok)
                return;

            if (result is OrderOptionResult optionResult)
            {
                HomeFavoriteProductsViewModel.FinishActionAfterOrderCreationIfNeeded();
                return;
            }

            if (result is AccountViewModelNavigateResult navigateResult && navigateResult.MainItem == MainItem.Favorites)
            {
                _mainMediator.NavigateToFavorites(new FavoritesParameters { FavoriteItem = navigateResult.FavoriteItem });
            }
        }

        /// <summary>
        /// Runs only for signed-in users. The returned location is not used here, and the task is
        /// not awaited.
        /// </summary>
        private void TryInitializeFavoriteLocations()
        {
            if (_isLoggedIn)
            {
                _favoriteLocationService
                    .GetFavoriteLocationAsync()
                    .FireAndForget();
            }
        }

        /// <summary>
        /// Runs only for signed-in users. It refreshes the service's favourites in the background
        /// without awaiting.
        /// </summary>
        private void TryInitializeFavoriteProducts()
        {
            if (_isLoggedIn)
            {
                _favoriteProductsService
                    .TryRefreshFavoriteProductsAsync()
                    .FireAndForget();
            }
        }

        /// <summary>
        /// A failure at any step is logged at debug level and swallowed. Values already assigned
        /// before the failure are kept, and the rest keep their previous values.
        /// </summary>
        private async Task InitializeUserInfoAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                // `_isLoggedIn` and IsGuest are set together as opposites. Other methods read one
                // or the other.
                _isLoggedIn = !await _userService.IsGuestAsync();
                IsGuest = !_isLoggedIn;
                IsRewardsAvailable = await _loyaltyService.IsLoyaltyAvailableAsync();
                RefreshActionText(IsGuest);
            }
            catch (Exception ex)
            {
                _logger.LogDebug(ex, ex.FormatForLog("Failed to initialize user info on the home screen"));
            }
        }

        /// <summary>
        /// WelcomeText is raised even when the fetched name is null, because the getter then falls
        /// back to the generic welcome text.
        /// </summary>
        private async Task RefreshWelcomeTextAsync()
        {
            try
            {
                _username = await _userService.TryFetchUserNameAsync();
                RaisePropertyChanged(nameof(WelcomeText));
            }
            catch (Exception ex)
            {
                _logger.LogDebug(ex, ex.FormatForLog("Failed to refresh welcome text"));
            }
        }

        /// <summary>
        /// Guests get the join-now label, and signed-in users get the order button label.
        /// </summary>
        private void RefreshActionText(bool isGuest)
        {
            ActionText = isGuest
                ? Strings.Home_JoinNow_Button
                : Strings.Menu_FeaturedProduct_OrderButton;
        }

        /// <summary>
        /// Tries the remote deep link for the primary button first. If no link is returned, no
        /// handler matches, or the handler does not act on it, the method falls back to default
        /// navigation for the current login state.
        /// </summary>
        private async Task StartOrderAsync()
        {
            // The login state selects which call-to-action link is requested: start-order for
            // signed-in users, join-now for guests.
            var primaryButtonDeepUri = await RetrievePrimaryButtonDeepLinkAsync(_isLoggedIn);
            var isHandled = false;

            if (primaryButtonDeepUri != null)
            {
                // Wraps the Uri so the handler lookup can match it. When no handler is found, a
                // warning is logged and isHandled stays false.
                var primaryButtonDeepLink = new FrameworkDeepLink(primaryButtonDeepUri);
                var primaryButtonDeepLinkHandler = _deepLinkHandlerLookup.FindDeepLinkHandler(primaryButtonDeepLink);
                if (primaryButtonDeepLinkHandler != null)
                {
                    var navigationParameters = primaryButtonDeepLinkHandler.CreateNavigationParameters(primaryButtonDeepLink);
                    // Links that carry home parameters are routed through HandleNavigation, which
                    // only acts on account parameters. Any other handled link is passed to the
                    // main mediator.
                    if (navigationParameters.HomeParameters != null)
                    {
                        isHandled = HandleNavigation(navigationParameters.HomeParameters);
                    }
                    else
                    {
                        isHandled = _mainMediator.HandleNavigation(navigationParameters);
                    }
                    _logger.LogDebug("Deep link {@DeepLink} is handled {IsHandled} by deep link handler {DeepLinkHandler}.",
                        primaryButtonDeepLink, isHandled, primaryButtonDeepLinkHandler.GetType().Name);
                }
                else
                {
                    _logger.LogWarning("Deep link {@DeepLink} is not handled because no handlers found that can handle it.", primaryButtonDeepLink);
                }
            }

            // Default route: signed-in users go to ordering. Guests have their session cleared
            // first, and the welcome screen opens only if clearing succeeds.
            if (!isHandled)
            {
                if (_isLoggedIn)
                {
                    _navigationService.NavigateToOrder();
                }
                else
                {
                    await _operationFactory
                              .Create(this)
                              .WithLoadingNotification(0)
                              .WithExpressionAsync(_ => _authenticationService.ClearSessionAsync())
                              .OnSuccess(_ => _navigationService.NavigateToWelcome())
                              .ExecuteAsync();

                }
            }

            // Tracked after whichever route ran, and always labelled with the order-button string,
            // including for guests.
            PridetecAnalyticsService.Analytics.Current.TrackStartOrder(Strings.Menu_FeaturedProduct_OrderButton);
        }

        /// <summary>
        /// deepLinkUri is assigned only in OnSuccess. A failed call therefore returns null, which
        /// makes StartOrderAsync use its default navigation.
        /// </summary>
        private async Task<Uri> RetrievePrimaryButtonDeepLinkAsync(bool isLoggedIn)
        {
            Uri deepLinkUri = null;
            if (isLoggedIn)
            {
                await _operationFactory.Create(this)
                   .WithExpressionAsync(_ => _callToActionsService.GetHomeStartOrderButtonDeepLinkAsync())
                   .OnSuccess((Uri result) => deepLinkUri = result)
                   .ExecuteAsync();
            }
            else
            {
                await _operationFactory.Create(this)
                           .WithExpressionAsync(_ => _callToActionsService.GetHomeJoinNowButtonDeepLinkAsync())
                           .OnSuccess((Uri result) => deepLinkUri = result)
                           .ExecuteAsync();
            }
            return deepLinkUri;
        }

        /// <summary>
        /// Tracks the account event, then opens the account screen with this view model as the
        /// source. HandleResult handles the AccountViewModelNavigateResult that can come back.
        /// </summary>
        private void StartAccount()
        {
            PridetecAnalyticsService.Analytics.Current.TrackAccountSettings();
            _navigationService.NavigateToAccount(this);
        }

        /// <summary>
        /// Tracks the purchase tap and returns the service task, so the async command completes
        /// only when the link-opening call finishes.
        /// </summary>
        private Task BuyGiftCardAsync()
        {
            PridetecAnalyticsService.Analytics.Current.TrackGiftCardPurchase(Strings.Home_Gift_Card_Buy_Button_Text);
            return _giftCardService.OpenGiftCardLinkAsync();
        }

        /// <summary>
        /// The loyalty points child decides how the error is shown.
        /// </summary>
        private void OnLoyaltyInfoError(OperationError<Exception> error)
        {
            LoyaltyPointsViewModel.HandleError(error);
        }

        /// <summary>
        /// Updates the points first, then the rewards, then the offers. IsLoyaltyLoading is cleared
        /// last, so the rewards section appears only after all of its children have been replaced.
        /// </summary>
        private void OnLoyaltyInfoLoaded(LoyaltyInfo loyaltyInfo)
        {
            LoyaltyPointsViewModel.UpdateLoyaltyPoints(loyaltyInfo);
            UpdateRewards(loyaltyInfo);

            // Offers with an end date come first, earliest end date first, and undated offers
            // follow; only the first five are kept. Example: offers ending in 3 days, 10 days and
            // with no date give the order 3, 10, undated. A null Offers list produces an empty
            // list.
            var offerItemsViewModels = loyaltyInfo.Offers?
                .Select(model => new OffersItemViewModel(
                    model.Name,
                    model.TermsAndConditions,
                    model.StartDate,
                    model.EndDate,
                    model.ImageUrl,
                    model.DisplayEndDate,
                    SelectOffersItem))
                .OrderBy(x => x.EndDate.HasValue ? 0 : 1)
                .ThenBy(x => x.EndDate)
                .Take(5)
                .ToList()
                ?? new List<OffersItemViewModel>();

            // Offers are shown in the horizontal collection style, the same style used for
            // rewards.
            MyOffersViewModel = new MyOffersViewModel(_mainMediator, false, offerItemsViewModels)
            {
                CollectionViewStyle = RewardCollectionViewStyle.Horizontal,
            };

            IsLoyaltyLoading = false;
        }

        /// <summary>
        /// Takes the first eight rewards in the order they arrive. The fifth argument is the point
        /// balance minus the reward's threshold: a balance of 120 and a threshold of 150 gives -30,
        /// and a threshold of 100 gives 20.
        /// </summary>
        private void UpdateRewards(LoyaltyInfo loyaltyInfo)
        {
            var rewardsItemViewModels = loyaltyInfo.Rewards.Take(8).Select(x => new RewardsItemViewModel(
                    x.Name,
                    x.Description,
                    x.ImageUrl,
                    x.PointsToUnlock,
                    loyaltyInfo.LoyaltyPoints - x.PointsToUnlock,
                    SelectRewardsItem,
                    RewardCollectionViewStyle.Horizontal)).ToList();

            // Replaces the container on each successful load, so the view rebinds to the new
            // reward items.
            RewardsContainerViewModel = new RewardsContainerViewModel(_mainMediator, rewardsItemViewModels, RewardCollectionViewStyle.Horizontal);
        }
    }
}
