/*
 * Drives the rewards screen: it decides whether the user is a guest, then loads loyalty points, up
 * to eight rewards and the offer list, and builds the child view models the view binds to.
 * InitializeAsync must run first. It registers the loyalty reload callback with the loyalty
 * mediator, resolves guest status, and then starts the loyalty load. Many properties feed the
 * computed IsRewardsSectionVisible, so each of their setters also raises a change for it. Commands
 * route to navigation, deep-link handling for the start-order button, and the coupon flow.
 * HandleResult refreshes profile and loyalty data when a coupon entry returns successfully.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.CallToActions;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.DynamicImages;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.Services.Loyalty;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Infrastructure.PlatformInteractions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dialog.InformationDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.Home;
using WelneRo.ZalnoRel.Presentation.ViewModels.LoyaltyPoints;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Menu;
using WelneRo.ZalnoRel.Presentation.ViewModels.Offers;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.Coupons;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using JetBrains.Annotations;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Rewards
{
  public class RewardsViewModel : LifecycleViewModelBase<RewardsParameters>, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler
  {
    private readonly IUserService _userService;
    private readonly ILoyaltyService _loyaltyService;
    private readonly IOperationFactory _operationFactory;
    private readonly INavigationService _navigationService;
    private readonly IAuthenticationService _authenticationService;
    private readonly IBritefenService _britefenService;
    private readonly IDynamicImagesService _dynamicImagesService;
    private readonly IMainMediator _mainMediator;
    private readonly ICallToActionsService _callToActionsService;
    private readonly IDeepLinkHandlerLookup<IPridetecDeepLinkHandler> _deepLinkHandlerLookup;
    private readonly ILoyaltyMediator _loyaltyMediator;
    private readonly IPlatformInteractions _platformInteractions;
    private readonly ILogger _logger;
    private const string TestDescriptionText = "Lorem ipsum dolor sit amet, consectetur adipiscing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua. Ut enim ad minim veniam, quis nostrud exercitation ullamco laboris nisi ut aliquip ex ea commodo consequat. Duis aute irure dolor in reprehenderit in voluptate velit esse cillum dolore eu fugiat nulla pariatur. Excepteur sint occaecat cupidatat non proident, sunt in culpa qui officia deserunt mollit anim id est laborum. Lorem ipsum dolor sit amet, consectetur adipiscing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua. Ut enim ad minim veniam.";

    /// <summary>
    /// Backing fields for the bindable properties below. Each setter returns early on an equal
    /// value, so no change notification is raised for a repeated assignment.
    /// </summary>
    private LoyaltyPointsViewModel _loyaltyPointsViewModel;
    private RewardsContainerViewModel _rewardsContainerViewModel;
    private SubmitReceiptViewModel _submitReceiptViewModel;
    private MyOffersViewModel _myOffersViewModel;
    private int _rewardCount;
    private bool _isDataInitialized;
    private bool _isGuest;
    private bool _isUnlockRewardIconVisible;
    private string _unlockRewardButtonTitle;
    private string _unlockRewardDescription;
    private bool _isLoyaltyLoading;
    private bool _isInitialLoading;

    [NotNull]
    public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

    /// <summary>
    /// The two children built here exist from construction onward, which is why their properties
    /// are marked NotNull. RewardsContainerViewModel and MyOffersViewModel stay null until the
    /// first loyalty load succeeds.
    /// </summary>
    public RewardsViewModel(IUserService userService,
      ILoyaltyService loyaltyService,
      IOperationFactory operationFactory,
      INavigationService navigationService,
      IAuthenticationService authenticationService,
      IMainMediator mainMediator,
      ILoggerFactory loggerFactory,
      IBritefenService britefenService,
      IDynamicImagesService dynamicImagesService,
      IDeepLinkHandlerLookup<IPridetecDeepLinkHandler> deepLinkHandlerLookup,
      ICallToActionsService callToActionsService,
      ILoyaltyMediator loyaltyMediator,
      IPlatformInteractions platformInteractions)
    {
      _userService = userService;
      _loyaltyService = loyaltyService;
      _operationFactory = operationFactory;
      _navigationService = navigationService;
      _authenticationService = authenticationService;
      _mainMediator = mainMediator;
      _britefenService = britefenService;
      _dynamicImagesService = dynamicImagesService;
      _logger = loggerFactory.CreateLogger<RewardsViewModel>();
      _callToActionsService = callToActionsService;
      _deepLinkHandlerLookup = deepLinkHandlerLookup;
      _loyaltyMediator = loyaltyMediator;
      _platformInteractions = platformInteractions;

      LoyaltyPointsViewModel = new LoyaltyPointsViewModel(loyaltyMediator);

      // The child holds only a weak reference back to this screen, so it does not keep the screen
      // alive. Its receipt command does nothing once this instance has been collected.
      SubmitReceiptViewModel = new SubmitReceiptViewModel(navigationService, new WeakReference<RewardsViewModel>(this));
    }

    #region [ Commands ]

    [NotNull]
    public Command UnlockRedeemablesCommand => CommandProvider.Get(UnlockRedeemablesAction);

    [NotNull]
    public Command NavigateToWelcomeCommand => CommandProvider.GetForAsync(NavigateToWelcomeAsync);

    [NotNull]
    public Command PointsInfoCommand => CommandProvider.Get(NavigateToPointsDescription);

    [NotNull]
    public Command NavigateToRewardsHistoryCommand => CommandProvider.Get(NavigateToRewardsHistory);

    [NotNull]
    public Command HowItWorksCommand => CommandProvider.Get(NavigateToHowItWorksView);

    [NotNull]
    public Command TermsAndConditionsCommand => CommandProvider.Get(NavigateToTermsAndConditionsView);

    #endregion

    #region [ Properties ]

    [NotNull]
    public LoyaltyPointsViewModel LoyaltyPointsViewModel { get => _loyaltyPointsViewModel; private set
    {
      if (Equals(_loyaltyPointsViewModel, value))
      {
        return;
      }

      _loyaltyPointsViewModel = value;

      // HowItWorksCommand runs OpenInfo on the current LoyaltyPointsViewModel, so bindings to that
      // command are told to refresh when the instance changes.
      RaisePropertyChanged(nameof(HowItWorksCommand));
      RaisePropertyChanged();
    } }

    [CanBeNull]
    public RewardsContainerViewModel RewardsContainerViewModel
    {
      get => _rewardsContainerViewModel;
      private set
      {
        if (Equals(_rewardsContainerViewModel, value))
        {
          return;
        }

        _rewardsContainerViewModel = value;

        RaisePropertyChanged();
      }
    }

    [NotNull]
    public SubmitReceiptViewModel SubmitReceiptViewModel
    {
      get => _submitReceiptViewModel;
      private set
      {
        if (Equals(_submitReceiptViewModel, value))
        {
          return;
        }

        _submitReceiptViewModel = value;

        RaisePropertyChanged();
      }
    }

    [NotNull]
    public MyOffersViewModel MyOffersViewModel
    {
      get => _myOffersViewModel;
      private set
      {
        if (Equals(_myOffersViewModel, value))
        {
          return;
        }

        _myOffersViewModel = value;

        RaisePropertyChanged();
      }
    }

    public int RewardCount
    {
      get => _rewardCount;
      private set
      {
        if (_rewardCount == value)
        {
          return;
        }

        _rewardCount = value;

        RaisePropertyChanged();
      }
    }

    public bool IsDataInitialized
    {
      get => _isDataInitialized;
      private set
      {
        if (_isDataInitialized == value)
        {
          return;
        }

        _isDataInitialized = value;

        RaisePropertyChanged();
      }
    }

    public bool IsGuest
    {
      get => _isGuest;
      private set
      {
        if (_isGuest == value)
        {
          return;
        }

        _isGuest = value;

        // IsRewardsSectionVisible is computed from this flag, so its change is raised too. The
        // same applies in the two loading setters further down.
        RaisePropertyChanged(nameof(IsRewardsSectionVisible));
        RaisePropertyChanged();
      }
    }

    [NotNull]
    public Command ScanningBarCodeCommand => CommandProvider.Get(NavigateToEnterBarcode);

    [NotNull]
    public Command StartOrderCommand => CommandProvider.GetForAsync(StartOrderAsync);

    #endregion

    #region [ Unlock Rewards Button ]

    public bool IsUnlockRewardIconVisible
    {
      get => _isUnlockRewardIconVisible;
      private set
      {
        if (_isUnlockRewardIconVisible == value)
        {
          return;
        }

        _isUnlockRewardIconVisible = value;
        RaisePropertyChanged();
      }
    }

    public string UnlockRewardButtonTitle
    {
      get => _unlockRewardButtonTitle;
      private set
      {
        if (string.Equals(_unlockRewardButtonTitle, value, StringComparison.Ordinal))
        {
          return;
        }

        _unlockRewardButtonTitle = value;
        RaisePropertyChanged();
      }
    }

    public string UnlockRewardDescription
    {
      get => _unlockRewardDescription;
      private set
      {
        if (string.Equals(_unlockRewardDescription, value, StringComparison.Ordinal))
        {
          return;
        }

        _unlockRewardDescription = value;
        RaisePropertyChanged();
      }
    }

    #endregion

    public bool IsLoyaltyLoading
    {
      get => _isLoyaltyLoading;
      private set
      {
        if (_isLoyaltyLoading == value)
        {
          return;
        }

        _isLoyaltyLoading = value;

        RaisePropertyChanged(nameof(IsRewardsSectionVisible));
        RaisePropertyChanged();
      }
    }

    public bool IsInitialLoading
    {
      get => _isInitialLoading;
      private set
      {
        if (_isInitialLoading == value)
        {
          return;
        }

        _isInitialLoading = value;

        RaisePropertyChanged(nameof(IsRewardsSectionVisible));
        RaisePropertyChanged();
      }
    }

    /// <summary>
    /// Shows the rewards section only for a signed-in user with nothing loading. For example, a
    /// non-guest whose loyalty request is still running gets false until OnLoyaltyInfoLoaded clears
    /// IsLoyaltyLoading.
    /// </summary>
    public bool IsRewardsSectionVisible => !IsGuest && !IsLoyaltyLoading && !ActivityIndicatorViewModel.IsLoading && !IsInitialLoading;

    /// <summary>
    /// The order of steps matters here. IsGuest must be known before the unlock request is
    /// honoured. parameters may be null, and the `== true` comparison treats that the same as no
    /// request. LoadLoyaltyInfoAsync only starts its request without awaiting it, so
    /// IsInitialLoading is cleared before the data arrives. From then on, visibility relies on
    /// IsLoyaltyLoading, which is set in that operation's OnStart.
    /// </summary>
    public override async Task InitializeAsync(RewardsParameters parameters, bool recreated)
    {
      await base.InitializeAsync(parameters, recreated);

      IsInitialLoading = true;

      // Hands this screen and the loyalty reload method to the shared mediator.
      _loyaltyMediator.Initialize(this, LoadLoyaltyInfoAsync);

      IsUnlockRewardIconVisible = _dynamicImagesService.ShouldUnlockRewardIconBeVisible();

      await LoadProfileInformationAsync();

      if (!IsGuest && parameters?.IsUnlockRewardRequested == true)
      {
        UnlockRedeemablesCommand.Execute();
      }

      await LoadLoyaltyInfoAsync();

      IsInitialLoading = false;
    }

    /// <summary>
    /// The indicator's IsLoading is part of IsRewardsSectionVisible but raises no change of its own
    /// on this class. While the screen is active, any indicator property change is therefore
    /// forwarded as a visibility change. The handler is detached on deactivation.
    /// </summary>
    protected override void OnActivated()
    {
      base.OnActivated();

      ActivityIndicatorViewModel.PropertyChanged += OnActivityIndicatorPropertyChanged;
    }

    protected override void OnDeactivated()
    {
      base.OnDeactivated();

      ActivityIndicatorViewModel.PropertyChanged -= OnActivityIndicatorPropertyChanged;
    }

    private void OnActivityIndicatorPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      RaisePropertyChanged(nameof(IsRewardsSectionVisible));
    }

    /// <summary>
    /// Returns null when the operation fails, because deepLinkUri is assigned only in OnSuccess.
    /// The caller then falls back to the order screen.
    /// </summary>
    private async Task<Uri> RetrievePrimaryButtonDeepLinkAsync()
    {
      Uri deepLinkUri = null;

      await _operationFactory.Create(this)
        .WithExpressionAsync(cancelToken => _callToActionsService.GetHomeStartOrderButtonDeepLinkAsync())
        .OnSuccess(result => deepLinkUri = result)
        .ExecuteAsync();

      return deepLinkUri;
    }
    
    /// <summary>
    /// Only account parameters are handled here. Any other home parameters return false, which
    /// makes StartOrderAsync navigate to the order screen.
    /// </summary>
    private bool HandleNavigation(HomeParameters parameters)
    {
      if (parameters?.AccountParameters is { } accountParameters)
      {
        _navigationService.NavigateToAccount(this, accountParameters);
        return true;
      }

      return false;
    }

    /// <summary>
    /// Resolves the start-order button's deep link to a handler. Links carrying home parameters go
    /// through HandleNavigation, and any others go to the main mediator. If there is no link, no
    /// handler, or nothing handled it, the user is sent to the order screen. The analytics event is
    /// tracked on every path.
    /// </summary>
    private async Task StartOrderAsync()
    {
      var deepLinkUri = await RetrievePrimaryButtonDeepLinkAsync();

      var isHandled = false;

      if (deepLinkUri != null)
      {
        var deepLink = new FrameworkDeepLink(deepLinkUri);

        var deepLinkHandler = _deepLinkHandlerLookup.FindDeepLinkHandler(deepLink);

        if (deepLinkHandler != null)
        {
          // We have determined the path to navigate to.
          var navigationParameters = deepLinkHandler.CreateNavigationParameters(deepLink);

          if (navigationParameters.HomeParameters is { } homeParameters)
          {
            isHandled = HandleNavigation(homeParameters);
          }
          else
          {
            // A link that has a handler but no home parameters is passed to the main screen.
            isHandled = _mainMediator.HandleNavigation(navigationParameters);
          }

          _logger.LogDebug("Deep link {@DeepLink} is handled {IsHandled} by deep link handler {DeepLinkHandler}.",
            deepLink, isHandled, deepLinkHandler.GetType().Name);
        }
        else
        {
          _logger.LogWarning("Deep link {@DeepLink} is not handled because no handlers found that can handle it.", deepLink);
        }
      }

      if (!isHandled)
      {
        // If the deep link fails to send the user to the menu
        _navigationService.NavigateToOrder();
      }

      Analytics.Current.TrackStartOrder(Strings.Menu_FeaturedProduct_OrderButton);
    }

    /// <summary>
    /// The guest check is awaited because the rest of the screen depends on IsGuest.
    /// IsDataInitialized is set through OnFinish. Guests get no QR code.
    /// </summary>
    private async Task LoadProfileInformationAsync()
    {
      await _operationFactory.Create(this).WithLoadingNotification().WithExpressionAsync(cancellationToken => _userService.IsGuestAsync())
        .OnSuccess(isGuest => IsGuest = isGuest)
        .OnFinish(() => IsDataInitialized = true)
        .ExecuteAsync();

      if (IsGuest) 
        return;

      // QR generation is not awaited, so it does not hold up initialization. It uses the lifecycle
      // token, and failures are only logged, leaving SubmitReceiptViewModel.QrCode unset.
      _operationFactory.Create(this)
        .WithLoadingNotification()
        .WithExpressionAsync(cancellationToken => InitQrCodeAsync())
        .OnError<Exception>(exception => _logger.LogError(exception.Exception, exception.Exception.FormatForLog("Failed to generate QR-code for user")))
        .ExecuteAsync(LifecycleCancellationToken)
        .FireAndForget();
    }

    private void SelectRewardsItem(RewardsItemViewModel rewardsItem)
    {
      _navigationService.NavigateToInformationDetails(this, new InformationDetailsParameters(rewardsItem.Title, rewardsItem.Description));
    }

    /// <summary>
    /// Fetches the short profile with false as its first argument and no cancellation. The user's
    /// QR code from it is pushed into the receipt child.
    /// </summary>
    private async Task InitQrCodeAsync()
    {
      // Get the QR Code
      var shortProfile = await _userService.GetShortProfileAsync(false, cancellationToken: CancellationToken.None);

      SubmitReceiptViewModel.Initialize(qrCode: shortProfile.UserAsQrCode);
    }

    private void UnlockRedeemablesAction()
    {
      _navigationService.NavigateToCouponCode(this);
    }

    /// <summary>
    /// Reruns the whole profile load. For non-guests this also regenerates the QR code.
    /// </summary>
    private void UpdateLoyalityPoints()
    {
      LoadProfileInformationAsync().FireAndForget();
    }

    private void NavigateToEnterBarcode()
    {
      _navigationService.NavigateToEnterBarcode(this);
    }

    private void NavigateToPointsDescription()
    {
      _navigationService.NavigateToPointsDescription(this);
    }
    
    private void NavigateToHowItWorksView()
    {
      LoyaltyPointsViewModel.OpenInfo();
    }

    private void NavigateToTermsAndConditionsView()
    {
      var policyLink = "https://www.brand.example/legal";
      var uri = new Uri(policyLink);
      _platformInteractions.OpenUrlAsync(uri);
    }

    /// <summary>
    /// The session is cleared before moving to the welcome screen. Navigation happens only in
    /// OnSuccess, so a failed clear leaves the user on this screen.
    /// </summary>
    private async Task NavigateToWelcomeAsync()
    {
      _britefenService.Engage("joinRewards");
      await _operationFactory.Create(this)
        .WithLoadingNotification()
        .WithExpressionAsync(cancelToken => _authenticationService.ClearSessionAsync())
        .OnSuccess(_ => _navigationService.NavigateToWelcome()).ExecuteAsync();
    }

    private void NavigateToRewardsHistory()
    {
      _navigationService.NavigateToRewardsHistory(this);
    }

    private void SelectOffersItem(OffersItemViewModel offersItem)
    {
      _navigationService.NavigateToInformationDetails(this,
        new InformationDetailsParameters(offersItem.Title, offersItem.Description));
    }

    /// <summary>
    /// Reacts only to an Ok result carrying a CouponCodeResult. Any other result code or result
    /// type is ignored. The profile reload and the mediator refresh both start before the success
    /// screen is shown.
    /// </summary>
    public void HandleResult(ResultCode resultCode, Result result)
    {
      if (resultCode == ResultCode.Ok && result is CouponCodeResult)
      {
        UpdateLoyalityPoints();
        _loyaltyMediator.Refresh();
        _navigationService.NavigateToCouponCodeSuccess(this);
      }
    }

    #region [ Loyalty Info ]

    /// <summary>
    /// Guests are skipped before any request starts. The load itself is started without being
    /// awaited. The OnStart handler marks both this screen and the points child as loading, and
    /// errors go to the points child through OnLoyaltyInfoError.
    /// </summary>
    private async Task LoadLoyaltyInfoAsync()
    {
      if (await _userService.IsGuestAsync())
      {
        return;
      }

      _operationFactory.Create(this)
        .WithLoadingNotification()
        .WithExpressionAsync(cancellationToken => _loyaltyService.LoadLoyaltyPointsAsync(cancellationToken))
        .OnError<Exception>(OnLoyaltyInfoError)
        .OnSuccess(OnLoyaltyInfoLoaded)
        .OnStart(() =>
        {
          IsLoyaltyLoading = true;
          LoyaltyPointsViewModel.SetLoading();
        })
        .ExecuteAsync().FireAndForget();
    }

    private void OnLoyaltyInfoError(OperationError<Exception> error)
    {
      LoyaltyPointsViewModel.HandleError(error);
    }

    /// <summary>
    /// Turns loaded loyalty data into child view models and is the only place IsLoyaltyLoading is
    /// cleared. Both the points child and the offers list are updated here.
    /// </summary>
    private void OnLoyaltyInfoLoaded(LoyaltyInfo loyaltyInfo)
    {
      // Update Points and Rewards
      LoyaltyPointsViewModel.UpdateLoyaltyPoints(loyaltyInfo);

      var rewardsCollectionStyle = RewardCollectionViewStyle.Vertical;

      // Only the first eight rewards are shown. Each item gets the user's balance minus the
      // reward's cost. For example, 120 points against a reward costing 150 gives -30, and against
      // one costing 100 gives 20.
      var rewardsItems = loyaltyInfo.Rewards.Take(8).Select(x => new RewardsItemViewModel(x.Name,
        x.Description,
        x.ImageUrl,
        x.PointsToUnlock,
        loyaltyInfo.LoyaltyPoints - x.PointsToUnlock,
        SelectRewardsItem, rewardsCollectionStyle)).ToList();

      // A new container replaces the old one on every load, which raises a single property change.
      RewardsContainerViewModel = new RewardsContainerViewModel(_mainMediator, rewardsItems, rewardsCollectionStyle);
      LoadOffers(loyaltyInfo.Offers);

      IsLoyaltyLoading = false;
    }

    /// <summary>
    /// A null offer list becomes an empty list, so MyOffersViewModel is always replaced after a
    /// successful load. The true flag goes to the constructor, while CollectionViewStyle is set to
    /// Vertical separately.
    /// </summary>
    private void LoadOffers(IList<OfferInfo> offerInfos)
    {
      var items = offerInfos?.Select(x => new OffersItemViewModel(
        x.Name,
        x.TermsAndConditions,
        x.StartDate,
        x.EndDate,
        x.ImageUrl,
        x.DisplayEndDate,
        SelectOffersItem)).ToList() ?? new List<OffersItemViewModel>();

      const bool isCollectionHorizontal = true;

      MyOffersViewModel = new MyOffersViewModel(_mainMediator, isCollectionHorizontal, items) { CollectionViewStyle = RewardCollectionViewStyle.Vertical };
    }

    #endregion
  }
}
