/*
 * Builds the home screen's item list and order bar and reacts to screen results. The constructor
 * only stores services and creates the order bar. InitializeAsync fills HomeItems in order, with
 * the header first and then either the guest item or the points radar and reward actions, and it
 * acts on start-order or order-review parameters. OnActivate connects the order bar, header and
 * points radar under LifecycleDisposable on each activation. HandleResult offers results to the
 * header first and passes them to the order bar only when the header does not take them.
 * _headerItem and _pointsRadarItem carry state between these steps.
 */
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.DynamicImages;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.PushNotifications;
using WelneRo.Framework.RemoteConfig;
using WelneRo.Framework.SuggestedSell;
using WelneRo.Framework.User;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.Navigation;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Home
{
    /// <summary>
    /// The home screen: the header (start order / reorder) for everyone, then the points radar and
    /// reward actions for a signed-in user, or the guest state for a guest.
    /// </summary>
    public class HomeViewModel : LifecycleViewModelBase<HomeParameters>, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler
    {
        private readonly INavigationService _navigationService;
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly ILoggerFactory _loggerFactory;
        private readonly IOrderingStateService _orderingStateService;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IUserShortProfileService _userShortProfileService;
        private readonly IGetLoyaltyBalanceChangedCommand _getLoyaltyBalanceChangedCommand;
        private readonly IUserService _userService;
        private readonly IHomeHeaderItemInteractor _homeHeaderItemInteractor;
        private readonly IHomeRewardActionsInteractor _homeRewardActionsInteractor;

        /// <summary>
        /// Set in InitializeAsync and kept so that activation and result handling can reach the
        /// header.
        /// </summary>
        private HomeHeaderItemViewModel _headerItem;
        /// <summary>
        /// Created only for a signed-in user and left null for a guest, which is why OnActivate
        /// uses a null-conditional call.
        /// </summary>
        private HomePointsRadarItemViewModel _pointsRadarItem;

        public HomeViewModel(
            INavigationService navigationService,
            IOrderingNavigationService orderingNavigationService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IOrderingStateService orderingStateService,
            ISchedulerProvider schedulerProvider,
            IUserShortProfileService userShortProfileService,
            IPushNotificationsPermissionRequester pushNotificationsPermissionRequester,
            IUserTrackingPermissionRequester userTrackingPermissionRequester,
            IGetLoyaltyBalanceChangedCommand getLoyaltyBalanceChangedCommand,
            IUserService userService,
            IRemoteConfigService remoteConfigService,
            IOrderBarInteractor orderBarInteractor,
            IHomeHeaderItemInteractor homeHeaderItemInteractor,
            IHomeRewardActionsInteractor homeRewardActionsInteractor,
            IDynamicImagesService dynamicImagesService,
            ISuggestedSellService suggestedSellService,
            IApplicationContextService applicationContextService)
        {
            _navigationService = navigationService;
            _orderingNavigationService = orderingNavigationService;
            _operationFactory = operationFactory;
            _loggerFactory = loggerFactory;
            _orderingStateService = orderingStateService;
            _schedulerProvider = schedulerProvider;
            _userShortProfileService = userShortProfileService;
            _getLoyaltyBalanceChangedCommand = getLoyaltyBalanceChangedCommand;
            _userService = userService;
            _homeHeaderItemInteractor = homeHeaderItemInteractor;
            _homeRewardActionsInteractor = homeRewardActionsInteractor;

            // The order bar context is tagged with the home page name from the framework
            // resources.
            OrderBar = new OrderBarViewModel(orderBarInteractor, new OrderBarContext(WelneRo.Framework.Resources.Strings.PageName_Home));
        }

        public ObservableCollection<ViewModel> HomeItems { get; } = new ObservableCollection<ViewModel>();

        public OrderBarViewModel OrderBar { get; }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// A guest gets the guest state; a signed-in user gets the points radar and reward actions.
        /// A start-order link opens the order type choice (or its confirmation) at once, an order link
        /// the order review.
        /// </summary>
        public override async Task InitializeAsync(HomeParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);
            // The order bar gets this view model before any item is built.
            OrderBar.Initialize(this);

            _headerItem = new HomeHeaderItemViewModel(this, _orderingStateService, _homeHeaderItemInteractor);
            // The header is initialized before it is added, so the list never shows an
            // uninitialized header.
            _headerItem.Init();
            HomeItems.Add(_headerItem);

            // Until the guest check completes, HomeItems holds only the header.
            if (await _userService.IsGuestAsync())
            {
                var guestItem = new HomeGuestStateItemViewModel(_navigationService);
                guestItem.Init(this);
                HomeItems.Add(guestItem);
            }
            else
            {
                // The points radar is not initialized here. Its Init runs in OnActivate with the
                // lifecycle disposable.
                _pointsRadarItem = new HomePointsRadarItemViewModel(this, _navigationService, _userShortProfileService,
                    _operationFactory, _loggerFactory, _getLoyaltyBalanceChangedCommand, _schedulerProvider);
                HomeItems.Add(_pointsRadarItem);
                HomeItems.Add(new HomeRewardsActionsItemViewModel(this, _homeRewardActionsInteractor));
            }

            // Comparing with true treats null parameters and a false flag alike. For example, the
            // start-order deep link builds HomeParameters(startAnOrder: true), which reaches this
            // branch.
            if (parameters?.StartAnOrder == true)
            {
                // The current ordering state is read once here and handed to the header, which
                // decides the next step from it.
                _headerItem.SelectOrderTypeOrConfirm(await _orderingStateService.GetValueAsync());
            }

            // This check is independent of the start-order branch, so when both are set, both
            // navigations are requested.
            var orderReviewParameters = parameters?.OrderReviewParameters;
            if (orderReviewParameters != null)
            {
                _orderingNavigationService.NavigateToOrderReview(this, orderReviewParameters);
            }
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // Ordering state changes are observed on the dispatcher scheduler, so the order bar
            // updates there. The subscription is tied to LifecycleDisposable, which is why it is
            // set up again on every activation.
            OrderBar.Activate(_orderingStateService.OrderingStateChanged.ObserveOn(_schedulerProvider.Dispatcher), LifecycleDisposable);
            // Null-conditional calls make activation before InitializeAsync a no-op for these
            // items. For a guest, the points radar call is always a no-op.
            _headerItem?.Activate(LifecycleDisposable);
            _pointsRadarItem?.Init(LifecycleDisposable);
        }

        /// <summary>
        /// Results go to the header (order type and location choices) and then to the order bar.
        /// </summary>
        public async void HandleResult(ResultCode resultCode, Result result)
        {
            // When _headerItem is null, the header is skipped and the order bar receives the
            // result. When the header reports true, the result is consumed and the order bar never
            // sees it.
            if (_headerItem != null && await _headerItem.HandleResultAsync(resultCode, result))
            {
                return;
            }

            OrderBar.HandleResult(resultCode, result);
        }
    }
}
