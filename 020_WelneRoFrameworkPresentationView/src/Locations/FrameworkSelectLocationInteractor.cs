/*
 * Runs the step of an ordering flow in which a location is chosen, on behalf of a host view model.
 * Once a location is picked, it either finishes at once with a result, or it stores an order
 * configuration and moves on to a table-side number screen, a pickup options screen or a
 * favorite-location confirmation screen. Initialize has to run first so that the host, the order
 * type mode and the selection mode are set, and Activate keeps a cached list of favorite locations
 * up to date, which decides whether confirmation is shown. The request id saved during selection
 * is used again by HandleAsync when the confirmation screen returns, so the flow carries on
 * according to the current OrderTypeMode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.OrderConfiguration;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Locations.FavoriteLocation;
using WelneRo.Framework.Presentation.Views.Locations.OrderType;
using WelneRo.Framework.Presentation.Views.Locations.PickupOptions;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Presentation.Views.Locations.TableSide.TableSideNumber;
using WelneRo.Framework.Resources;


namespace WelneRo.Framework.Presentation.Views.Locations
{
    public class FrameworkSelectLocationInteractor : InteractorBase, ISelectLocationInteractor
    {
        /// <summary>
        /// Button indexes returned by ShowTwoOptionsFlyoutAsync, where the first button (try or
        /// schedule pickup) is 0 and the second (change location) is 1.
        /// </summary>
        private const int TryPickUpOptionIndex = 0;
        private const int ChangeLocationOptionIndex = 1;

        /// <summary>
        /// Not readonly because SetOperationFactory can replace it after construction.
        /// </summary>
        private IOperationFactory _operationFactory;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IOrderConfigurationContainer _orderConfigurationContainer;
        private readonly ILocationsNavigationService _locationsNavigationService;
        private readonly IFavoriteLocationService _favoriteLocationService;
        /// <summary>
        /// Starts empty, so IsLocationFavorite returns false until the favorite stream emits for
        /// the first time; each emission replaces the whole collection.
        /// </summary>
        private IReadOnlyCollection<Location> _favoriteLocations = new List<Location>(0);

        /// <summary>
        /// Stays null until SelectLocationAsync accepts a location; HandleAsync reads it later to
        /// continue the same request.
        /// </summary>
        private string? _requestId;

        public FrameworkSelectLocationInteractor(IOperationFactory operationFactory,
            ISchedulerProvider schedulerProvider,
            IUserInteractionService userInteractionService,
            IOrderConfigurationContainer orderConfigurationContainer,
            ILocationsNavigationService locationsNavigationService,
            IFavoriteLocationService favoriteLocationService)
        {
            _operationFactory = operationFactory;
            _schedulerProvider = schedulerProvider;
            _userInteractionService = userInteractionService;
            _orderConfigurationContainer = orderConfigurationContainer;
            _locationsNavigationService = locationsNavigationService;
            _favoriteLocationService = favoriteLocationService;
        }

        private LocationSelectOptions SelectionMode { get; set; }

        /// <summary>
        /// Can change while the flow runs: choosing the pickup fallback switches it from TableSide
        /// to PickUp.
        /// </summary>
        private OrderTypeMode OrderTypeMode { get; set; }

        public void Activate(ICollection<IDisposable> lifecycleDisposable)
        {
            // Subscription work runs on the task pool and callbacks run on the dispatcher, so
            // _favoriteLocations is assigned on the dispatcher; the subscription is disposed
            // together with the lifecycle collection.
            _favoriteLocationService.FavoriteLocationsChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(OnFavoriteLocationChanged)
                .TrackBy(lifecycleDisposable);
        }

        public void Initialize(ILifecycleViewModel lifecycleViewModel, OrderTypeMode orderTypeMode, LocationSelectOptions selectionMode)
        {
            // Hands the host to the base class; the navigation and result methods below look it up
            // through GetHost and do nothing if it lacks the interface they need.
            Init(lifecycleViewModel);
            OrderTypeMode = orderTypeMode;
            SelectionMode = selectionMode;
        }

        public void SetOperationFactory(IOperationFactory operationFactory)
        {
            _operationFactory = operationFactory;
        }

        private void OnFavoriteLocationChanged(IReadOnlyCollection<Location> favoriteLocationResult)
        {
            _favoriteLocations = favoriteLocationResult;
        }

        public virtual async Task SelectLocationAsync(string requestId, SelectedLocationInfo locationInfo)
        {
            // A location without online ordering is ignored quietly: no request id is saved,
            // nothing is stored, no result is set and there is no navigation.
            if (!locationInfo.SupportsOnlineOrdering)
            {
                return;
            }

            _requestId = requestId;

            if (SelectionMode == LocationSelectOptions.QuickSelection)
            {
                // From the Conversion Point, user have not gone to the Start Ordering View, and we want the selection to be quick, so we do not navigate to subsequent steps
                await SelectLocationQuicklyAsync(requestId, locationInfo);
            }
            else
            {
                // From the Start Ordering View, user selected a Location and we want to continue the flow, so we navigate to next steps
                var config = CreateOrderConfiguration(requestId, locationInfo);

                await _orderConfigurationContainer.SetValueAsync(requestId, config);
                // Passes string.Empty, so screens reached on this path get an empty message rather
                // than null.
                await NavigateToNextStepAsync(_requestId, OrderTypeMode, locationInfo, string.Empty);
            }
        }

        protected virtual async Task SelectLocationQuicklyAsync(string requestId, SelectedLocationInfo locationInfo)
        {
            // From the Conversion Point, user haven't gone to the Start Ordering View yet, and we want the selection to be quick, so we do not navigate to subsequent steps.
            // For PickUpStation, we still want to mark the location as favorite and inject order configuration (just delivery mode),
            // but for all other cases we just set result and post the event to notify that the location has changed.
            await SetLocationAsFavoriteAsync(locationInfo);
            // The flag from SetLocationAsFavoriteAsync is not checked, so the steps below run
            // whether or not adding the favorite succeeded.
            if (locationInfo.DeliveryModes.Contains(DeliveryMode.PickUpStation))
            {
                var orderConfiguration = CreateOrderConfiguration(requestId, locationInfo);
                // Overrides the delivery info so the stored configuration names PickUpStation even
                // when the location also supports other modes.
                orderConfiguration.DeliveryInfo = new Core.Services.Order.Models.DeliveryInfo(DeliveryMode.PickUpStation);
                await _orderConfigurationContainer.SetValueAsync(requestId, orderConfiguration);
            }

            // The quick result carries only the request id, with no user notification message.
            var result = new SelectLocationFlowResult(requestId);
            SetResult(ResultCode.Ok, result);
        }

        /// <summary>
        /// Copies the location's identity fields and delivery modes into a new configuration;
        /// delivery info is left for callers to set.
        /// </summary>
        protected OrderConfiguration CreateOrderConfiguration(string requestId, SelectedLocationInfo locationInfo)
        {
            return new OrderConfiguration(locationInfo.DeliveryModes)
            {
                RequestId = requestId,
                LocationId = locationInfo.LocationId,
                ExternalLocationId = locationInfo.ExternalId,
                LocationAddress = locationInfo.LocationAddress,
                LocationName = locationInfo.LocationName
            };
        }

        /// <summary>
        /// Example: in TableSide mode, a location that supports TableSide but is closed shows the
        /// "must be open" flyout; if the user picks 0, OrderTypeMode becomes PickUp and the flow
        /// goes to favorite confirmation or to pickup options.
        /// </summary>
        private async Task NavigateToNextStepAsync(string requestId, OrderTypeMode orderTypeMode, SelectedLocationInfo locationInfo, string notificationMessage = null)
        {
            if (orderTypeMode == OrderTypeMode.TableSide)
            {
                // -1 matches neither button index, so if no flyout answer applies, nothing further
                // happens.
                var optionSelected = -1;
                if (!locationInfo.DeliveryModes.Contains(DeliveryMode.TableSide))
                {
                    optionSelected = await _userInteractionService.ShowTwoOptionsFlyoutAsync(
                        Strings.TableSideUnsupportedError_Title,
                        string.Format(Strings.TableSideUnsupportedError_Message, locationInfo.LocationName),
                        Strings.TableSideUnsupportedError_TryPickUp,
                        Strings.TableSideUnsupportedError_ChangeLocation,
                        Strings.TableSideUnsupportedError_Warning
                    );
                }
                else if (locationInfo.DeliveryModes.Contains(DeliveryMode.TableSide) && !locationInfo.IsOpen)
                {
                    optionSelected = await _userInteractionService.ShowTwoOptionsFlyoutAsync(
                        Strings.TableSideMustBeOpen_Title,
                        Strings.TableSideMustBeOpen_Message,
                        Strings.TableSideMustBeOpen_SchedulePickUp,
                        Strings.TableSideMustBeOpen_ChangeLocation,
                        Strings.TableSideMustBeOpen_Warning
                    );
                }
                else
                {
                    // TableSide is supported and the location is open: new favorites are confirmed
                    // first, and existing favorites go straight to the table number.
                    if (!IsLocationFavorite(locationInfo.LocationId))
                    {
                        NavigateToFavoriteLocationConfirmation(locationInfo);
                    }
                    else
                    {
                        NavigateToTableSideNumber(requestId, notificationMessage);
                    }

                    // Returns early so the flyout answer handling below runs only when one of the
                    // flyouts was shown.
                    return;
                }


                // Table Side is not available
                if (optionSelected == TryPickUpOptionIndex)
                {
                    // Set before navigating so that HandleAsync, after confirmation, opens pickup
                    // options instead of the table-side number screen.
                    OrderTypeMode = OrderTypeMode.PickUp;
                    if (!IsLocationFavorite(locationInfo.LocationId))
                    {
                        NavigateToFavoriteLocationConfirmation(locationInfo);
                    }
                    else
                    {
                        NavigateToPickupOptions(requestId, notificationMessage);
                    }
                }
            }
            else
            {
                // Every mode other than TableSide skips the flyouts and goes to favorite
                // confirmation or to pickup options.
                if (!IsLocationFavorite(locationInfo.LocationId))
                {
                    NavigateToFavoriteLocationConfirmation(locationInfo);
                }
                else
                {
                    NavigateToPickupOptions(requestId, notificationMessage);
                }
            }
        }

        /// <summary>
        /// Stores the configuration under the request id first and then hands the host an Ok result
        /// that carries the optional notification message.
        /// </summary>
        private async Task ApplySelectedLocationAsync(string requestId, OrderConfiguration orderConfiguration, string? userNotificationMessage = null)
        {
            var result = new SelectLocationFlowResult(requestId)
            {
                UserNotificationMessage = userNotificationMessage
            };
            await _orderConfigurationContainer.SetValueAsync(requestId, orderConfiguration);
            SetResult(ResultCode.Ok, result);
        }


        private void NavigateToPickupOptions(string requestId, string? notificationMessage = null)
        {
            var pickupOptionsParameters = new PickupOptionsParameters(requestId, notificationMessage);

            // Navigation happens only when the host can receive results and its lifecycle has not
            // been cancelled; otherwise the call does nothing.
            if (GetHost() is ILifecycleViewModelWithResultHandler lifecycleViewModelWithResultHandler && !LifecycleCancellationToken.IsCancellationRequested)
            {
                _locationsNavigationService.NavigateToPickupOptions(lifecycleViewModelWithResultHandler, pickupOptionsParameters);
            }
        }

        private void NavigateToTableSideNumber(string requestId, string? notificationMessage = null)
        {
            var tableSideParameters = new TableSideNumberParameters(requestId, notificationMessage);

            if (GetHost() is ILifecycleViewModelWithResultHandler lifecycleViewModelWithResultHandler && !LifecycleCancellationToken.IsCancellationRequested)
            {
                _locationsNavigationService.NavigateToTableSideNumber(lifecycleViewModelWithResultHandler, tableSideParameters);
            }
        }


        private bool IsLocationFavorite(long locationId)
        {
            // A linear scan of the cached favorites that skips entries whose LocationInfo is null.
            return _favoriteLocations.Any(location => location.LocationInfo != null && location.LocationInfo.LocationId == locationId);
        }

        public async Task<bool> SetLocationAsFavoriteAsync(SelectedLocationInfo storeInfo)
        {
            var viewModel = GetHost();
            var result = false;
            // The operation is bound to the host and shows a loading notification after a delay of
            // 700 while the add call runs with the operation's cancellation token.
            await _operationFactory.Create(viewModel)
                .WithLoadingNotification(delay: 700)
                .WithExpressionAsync(cancellationToken =>
                    _favoriteLocationService.AddFavoriteLocationAsync(storeInfo.LocationId, cancellationToken))
                .OnSuccess(() =>
                {
                    // Only the success callback sets true, so a failed or cancelled add returns
                    // false.
                    result = true;
                })
                .ExecuteAsync();

            return result;
        }

        private void NavigateToFavoriteLocationConfirmation(SelectedLocationInfo storeInfo)
        {
            var host = GetHost();

            // A null location or a host that cannot handle results means no navigation; unlike the
            // other navigation helpers, this one does not check lifecycle cancellation.
            if (storeInfo != null && host is ILifecycleViewModelWithResultHandler lifecycleViewModelResultHandler)
            {
                var favoriteLocationParams = new FavoriteLocationConfirmationParameters(storeInfo.LocationId, storeInfo.LocationName, storeInfo.LocationAddress, storeInfo.LocationFullAddress);

                _locationsNavigationService.NavigateToFavoriteLocationConfirmation(lifecycleViewModelResultHandler, favoriteLocationParams);
            }
        }

        public void SetResult(ResultCode resultCode, SelectLocationFlowResult result)
        {
            var viewModel = GetHost();
            // The result reaches the host only if it implements the typed result interface for
            // SelectLocationFlowResult; otherwise it is dropped.
            if (viewModel is ILifecycleViewModelWithResult<SelectLocationFlowResult> lifecycleViewModelWithResult)
            {
                lifecycleViewModelWithResult.SetResult(resultCode, result);
            }
        }

        public override Task<bool> HandleAsync(ResultCode resultCode, Result result, object? context = null)
        {
            var result1 = false;
            // Only an Ok result from the favorite confirmation screen is handled; any other result
            // or code returns false so other handlers can deal with it.
            if (result is FavoriteLocationConfirmationResult favoriteLocationConfirmationResult && resultCode == ResultCode.Ok)
            {
                // The "marked as favorite" message is passed on only when the user kept the
                // location as a favorite; otherwise the next screen gets an empty string.
                var message = favoriteLocationConfirmationResult.IsFavorite ? Strings.LocationDetails_UserNotification_Message_LocationMarkedAsFavorite : string.Empty;
                // Reads OrderTypeMode as it is now, which may already have been switched to PickUp
                // by the table-side fallback.
                if (OrderTypeMode == OrderTypeMode.TableSide)
                {
                    NavigateToTableSideNumber(_requestId, message);
                }
                else
                {
                    NavigateToPickupOptions(_requestId, message);
                }

                result1 = true;
            }

            return Task.FromResult(result1);
        }
    }
}
