/*
 * Drives the order-details actions that let a user change an order's type, location, delivery
 * address, pickup options, table number or time. Except for the time request, each request method,
 * once any confirmation is accepted and the host can handle results, mints a fresh GUID string
 * into _changeLocationRequestId and starts a locations navigation flow carrying that id. The
 * pickup-options and table-number paths first build an OrderConfiguration from the ensured
 * ordering state and store it in the shared container under that same id. Results returning to the
 * host pass through HandleAsync, which consumes pickup-time results itself and forwards every
 * other result to the base composite.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderConfiguration;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Domain.Base;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Views.Delivery.DeliveryFromLocationsSelection;
using WelneRo.Framework.Presentation.Views.Locations;
using WelneRo.Framework.Presentation.Views.Locations.PickupOptions;
using WelneRo.Framework.Presentation.Views.Locations.TableSide.TableSideNumber;
using WelneRo.Framework.Presentation.Views.Ordering.ChangeOrderConfiguration;
using WelneRo.Framework.Presentation.Views.Ordering.PickupTime;
using WelneRo.Framework.Resources;
using static WelneRo.Framework.Application.Analytics.Analytics;
using OrderType = WelneRo.Framework.Presentation.Views.Locations.OrderType;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails
{
    /// <summary>
    /// Composite interactor that also owns the change-order-configuration interactor, forwarding
    /// the operation factory to it and attaching it at construction.
    /// </summary>
    public class OrderDetailsInteractor
        : CompositeInteractor,
          IOrderDetailsInteractor
    {
        private readonly IUserInteractionService _userInteractionService;
        private readonly INavigationService _navigationService;
        private readonly ILocationsNavigationService _locationsNavigationService;
        private readonly IOrderingNavigationService _orderingNavigationService;

        /// <summary>
        /// Held separately from the attach call so SetOperationFactory can reach it directly.
        /// </summary>
        private readonly IChangeOrderConfigurationInteractor _orderTransferInteractor;

        private readonly IOrderConfigurationContainer _orderConfigurationContainer;
        private readonly IOrderingStateService _orderingStateService;

        /// <summary>
        /// Id of the most recent change request; each new request overwrites it, so only the latest
        /// id is kept here.
        /// </summary>
        private string _changeLocationRequestId;

        public OrderDetailsInteractor(
            IUserInteractionService userInteractionService,
            INavigationService navigationService,
            ILocationsNavigationService locationsNavigationService,
            IOrderingNavigationService orderingNavigationService,
            IChangeOrderConfigurationInteractor orderTransferInteractor,
            IOrderConfigurationContainer orderConfigurationContainer,
            IOrderingStateService orderingStateService
        )
        {
            _userInteractionService = userInteractionService;
            _navigationService = navigationService;
            _locationsNavigationService = locationsNavigationService;
            _orderingNavigationService = orderingNavigationService;

            _orderTransferInteractor = orderTransferInteractor;

            _orderConfigurationContainer = orderConfigurationContainer;
            _orderingStateService = orderingStateService;

            // Attached in the constructor so the child is part of this composite from the start.
            Attach(orderTransferInteractor);
        }

        /// <summary>
        /// Progress is tracked before the flyout, so a declined confirmation is still counted;
        /// unlike the location methods, no cancel event is sent here.
        /// </summary>
        public async Task RequestChangeOrderTypeAsync(Order order)
        {
            Current.TrackCheckoutProgress("order_type");

            var confirmed = await _userInteractionService.ShowConfirmationFlyoutAsync(
                                    title: Strings.Order_Change_Type_Confirmation_Title_Text,
                                    message: Strings.Order_Change_Type_Confirmation_Description_Text,
                                    accept: Strings.Order_Change_Type_Confirmation_Continue_Button,
                                    cancel: Strings.Order_Change_Type_Confirmation_Cancel_Button);


            // Both conditions must hold: a declined flyout or a host that cannot handle results
            // leaves the order untouched and starts no flow.
            if (confirmed && GetHost() is ILifecycleViewModelWithResultHandler host)
            {
                // The new id is passed in the parameters, so the started flow and this interactor
                // refer to the same request.
                _changeLocationRequestId = Guid.NewGuid().ToString();
                var locationsParameters = new LocationsParameters(_changeLocationRequestId);

                _locationsNavigationService.StartOrderConfigurationFlow(host, locationsParameters);
            }
        }

        /// <summary>
        /// Nothing happens, not even analytics, when the host cannot handle results or the ordering
        /// state comes back null.
        /// </summary>
        public async Task RequestSelectPickupOptionsAsync()
        {
            if (GetHost() is ILifecycleViewModelWithResultHandler host)
            {
                // The await finishes before the id is minted, so a null state leaves
                // _changeLocationRequestId unchanged.
                OrderingState orderingState = await _orderingStateService.EnsureOrderConfigurationAsync();
                if (orderingState != null)
                {
                    _changeLocationRequestId = Guid.NewGuid().ToString();

                    // Unlike the table-number path, this configuration is seeded with the state's
                    // supported delivery modes and carries no external location id.
                    var orderConfig = new OrderConfiguration(orderingState.SupportedDeliveryModes);
                    orderConfig.RequestId = _changeLocationRequestId;
                    // A missing location id becomes 0, for example a state with LocationId null
                    // yields a configuration with LocationId 0.
                    orderConfig.LocationId = orderingState.LocationId ?? 0;
                    orderConfig.LocationName = orderingState.LocationName;
                    orderConfig.LocationAddress = orderingState.LocationAddress;

                    // Awaited before navigating so the configuration is already stored under the
                    // request id when the flow starts with that id.
                    await _orderConfigurationContainer.SetValueAsync(_changeLocationRequestId, orderConfig);

                    var pickupOptionsParameters = new PickupOptionsParameters(_changeLocationRequestId);

                    // Only the id travels in the parameters; the location details reach the flow
                    // through the container entry written above.
                    _locationsNavigationService.StartPickupOptionsSelectionFlowForResult(host, pickupOptionsParameters);
                }
            }
        }

        /// <summary>
        /// Mirrors the pickup-options request but opens the table-number selection flow.
        /// </summary>
        public async Task RequestChangeOrderTableNumberAsync()
        {
            if (GetHost() is ILifecycleViewModelWithResultHandler host)
            {
                OrderingState orderingState = await _orderingStateService.EnsureOrderConfigurationAsync();
                if (orderingState != null)
                {
                    _changeLocationRequestId = Guid.NewGuid().ToString();

                    // Built without delivery modes but with ExternalLocationId copied from the
                    // state.
                    var orderConfig = new OrderConfiguration();
                    orderConfig.RequestId = _changeLocationRequestId;
                    orderConfig.LocationId = orderingState.LocationId ?? 0;
                    orderConfig.ExternalLocationId = orderingState.ExternalLocationId;
                    orderConfig.LocationName = orderingState.LocationName;
                    orderConfig.LocationAddress = orderingState.LocationAddress;

                    await _orderConfigurationContainer.SetValueAsync(_changeLocationRequestId, orderConfig);

                    var tableSideNumberParameters = new TableSideNumberParameters(_changeLocationRequestId);

                    _locationsNavigationService.StartTableNumberSelectionFlow(host, tableSideNumberParameters);
                }
            }
        }

        /// <summary>
        /// Passing confirmChange false skips the flyout and treats the change as accepted, so the
        /// cancel event below can only fire when the flyout is shown and declined.
        /// </summary>
        public async Task RequestChangeOrderLocationAsync(Order order, bool confirmChange = true)
        {
            Current.TrackCheckoutProgress("pick_up");

            // Defaults to accepted so the no-confirmation path falls straight into the navigation
            // branch.
            var confirmed = true;
            if (confirmChange)
            {
                confirmed = await _userInteractionService.ShowConfirmationFlyoutAsync(
                                    title: Strings.Order_Change_Location_Confirmation_Title_Text,
                                    message: Strings.Order_Change_Location_Confirmation_Description_Text,
                                    accept: Strings.Order_Change_Location_Confirmation_Continue_Button,
                                    cancel: Strings.Order_Change_Location_Confirmation_Cancel_Button);
            }

            if (confirmed)
            {
                // When confirmed but the host cannot handle results, no event is tracked and no
                // flow starts.
                if (GetHost() is ILifecycleViewModelWithResultHandler host)
                {
                    // Records the accept button text as the chosen option.
                    Current.TrackChangeLocation(Strings.Order_Change_Location_Confirmation_Title_Text, Strings.Order_Change_Location_Confirmation_Continue_Button);

                    _changeLocationRequestId = Guid.NewGuid().ToString();
                    // Dispatch orders go to the delivery-from-locations flow prefilled with the
                    // current address; table-side and every other mode go to location selection
                    // with the matching order type mode.
                    if (DeliveryMode.Dispatch.Equals(order.DeliveryMode))
                    {
                        // The null-conditional on DispatchInfo passes null for each address field
                        // when the order has no dispatch info.
                        var parameters = new DeliveryFromLocationsSelectionParameters(_changeLocationRequestId, order.DeliveryInfo.DispatchInfo?.DeliveryAddress.StreetAddress,
                                                                                      order.DeliveryInfo.DispatchInfo?.DeliveryAddress.City, order.DeliveryInfo.DispatchInfo?.DeliveryAddress.ZipCode,
                                                                                      order.DeliveryInfo.DispatchInfo?.DeliveryAddress.Apartment, order.DeliveryInfo.DispatchInfo?.DeliveryAddress.Building,
                                                                                      order.DeliveryInfo.DispatchInfo?.DeliveryAddress.Floor, order.DeliveryInfo.DispatchInfo?.DeliveryAddress.PhoneNumber,
                                                                                      order.DeliveryInfo.DispatchInfo?.DeliveryAddress.SpecialInstructions);
                        _locationsNavigationService.StartDeliveryFromLocationSelectionFlow(host, parameters);
                    }
                    else if (order.DeliveryMode == DeliveryMode.TableSide)
                    {
                        var locationsParameters = new LocationsParameters(_changeLocationRequestId, OrderType.OrderTypeMode.TableSide);
                        _locationsNavigationService.StartLocationSelectionFlow(host, locationsParameters);
                    }
                    else
                    {
                        var locationsParameters = new LocationsParameters(_changeLocationRequestId, OrderType.OrderTypeMode.PickUp);
                        _locationsNavigationService.StartLocationSelectionFlow(host, locationsParameters);
                    }
                }
            }
            else
            {
                // Records the cancel button text as the chosen option when the user declines.
                Current.TrackChangeLocation(Strings.Order_Change_Location_Confirmation_Title_Text, Strings.Order_Change_Location_Confirmation_Cancel_Button);
            }
        }

        /// <summary>
        /// Same flow as the order overload, but the delivery mode and address come from a
        /// DeliveryInfo passed in directly.
        /// </summary>
        public async Task RequestChangeOrderLocationAsync(DeliveryInfo deliveryInfo, bool confirmChange = true)
        {
            Current.TrackCheckoutProgress("pick_up");

            var confirmed = true;
            if (confirmChange)
            {
                confirmed = await _userInteractionService.ShowConfirmationFlyoutAsync(
                                title: Strings.Order_Change_Location_Confirmation_Title_Text,
                                message: Strings.Order_Change_Location_Confirmation_Description_Text,
                                accept: Strings.Order_Change_Location_Confirmation_Continue_Button,
                                cancel: Strings.Order_Change_Location_Confirmation_Cancel_Button);
            }

            if (confirmed)
            {
                if (GetHost() is ILifecycleViewModelWithResultHandler host)
                {
                    Current.TrackChangeLocation(Strings.Order_Change_Location_Confirmation_Title_Text, Strings.Order_Change_Location_Confirmation_Continue_Button);

                    _changeLocationRequestId = Guid.NewGuid().ToString();
                    if (deliveryInfo.DeliveryMode == DeliveryMode.Dispatch)
                    {
                        var parameters = new DeliveryFromLocationsSelectionParameters(_changeLocationRequestId, deliveryInfo.DispatchInfo?.DeliveryAddress.StreetAddress,
                                                                                      deliveryInfo.DispatchInfo?.DeliveryAddress.City, deliveryInfo.DispatchInfo?.DeliveryAddress.ZipCode,
                                                                                      deliveryInfo.DispatchInfo?.DeliveryAddress.Apartment, deliveryInfo.DispatchInfo?.DeliveryAddress.Building,
                                                                                      deliveryInfo.DispatchInfo?.DeliveryAddress.Floor, deliveryInfo.DispatchInfo?.DeliveryAddress.PhoneNumber,
                                                                                      deliveryInfo.DispatchInfo?.DeliveryAddress.SpecialInstructions);
                        _locationsNavigationService.StartDeliveryFromLocationSelectionFlow(host, parameters);
                    }
                    else if (deliveryInfo.DeliveryMode == DeliveryMode.TableSide)
                    {
                        var locationsParameters = new LocationsParameters(_changeLocationRequestId, OrderType.OrderTypeMode.TableSide);
                        _locationsNavigationService.StartLocationSelectionFlow(host, locationsParameters);
                    }
                    else
                    {
                        var locationsParameters = new LocationsParameters(_changeLocationRequestId, OrderType.OrderTypeMode.PickUp);
                        _locationsNavigationService.StartLocationSelectionFlow(host, locationsParameters);
                    }
                }
            }
            else
            {
                Current.TrackChangeLocation(Strings.Order_Change_Location_Confirmation_Title_Text, Strings.Order_Change_Location_Confirmation_Cancel_Button);
            }
        }

        /// <summary>
        /// Always asks for confirmation, then starts the delivery-address selection flow with a
        /// fresh request id; reuses the change-location strings and analytics events.
        /// </summary>
        public async Task RequestChangeDeliveryAddressAsync(Order order)
        {
            Current.TrackCheckoutProgress("delivery");

            var confirmed = await _userInteractionService.ShowConfirmationFlyoutAsync(
                                title: Strings.Order_Change_Location_Confirmation_Title_Text,
                                message: Strings.Order_Change_Location_Confirmation_Description_Text,
                                accept: Strings.Order_Change_Location_Confirmation_Continue_Button,
                                cancel: Strings.Order_Change_Location_Confirmation_Cancel_Button);


            if (confirmed)
            {
                if (GetHost() is ILifecycleViewModelWithResultHandler host)
                {
                    Current.TrackChangeLocation(Strings.Order_Change_Location_Confirmation_Title_Text, Strings.Order_Change_Location_Confirmation_Continue_Button);

                    _changeLocationRequestId = Guid.NewGuid().ToString();
                    var locationsParameters = new LocationsParameters(_changeLocationRequestId);

                    // The parameters carry only the request id, with no order type mode.
                    _locationsNavigationService.StartDeliveryAddressSelectionFlow(host, locationsParameters);
                }
            }
            else
            {
                Current.TrackChangeLocation(Strings.Order_Change_Location_Confirmation_Title_Text, Strings.Order_Change_Location_Confirmation_Cancel_Button);
            }
        }

        /// <summary>
        /// Synchronous despite the Task return type: it navigates to the pickup-time screen when
        /// the host can handle results and otherwise does nothing.
        /// </summary>
        public Task RequestChangeOrderTimeAsync(Order order)
        {
            if (GetHost() is ILifecycleViewModelWithResultHandler host)
            {
                // Tracked only when the host check passes, unlike the other requests, which track
                // before checking.
                Current.TrackCheckoutProgress("delivery");
                var parameters = new PickupTimeParameters(false);
                _orderingNavigationService.NavigateToPickupTime(host, parameters);
            }
            // Returns an already completed task in both branches.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Only the attached change-order-configuration interactor receives the factory; this class
        /// keeps no copy.
        /// </summary>
        public void SetOperationFactory(IOperationFactory operationFactory)
        {
            _orderTransferInteractor.SetOperationFactory(operationFactory);
        }

        /// <summary>
        /// Pickup-time results are consumed here and reported as handled even without an error
        /// message; any other result type is left to the base composite.
        /// </summary>
        public override async Task<bool> HandleAsync(ResultCode resultCode, Result result, object context)
        {
            if (result is PickupTimeResult pickupTimeResult)
            {
                if (!string.IsNullOrEmpty(pickupTimeResult.ErrorMessage))
                {
                    // The notification is shown only for a non-empty error message; an empty or
                    // null one is handled silently.
                    _userInteractionService.ShowInAppErrorNotification(pickupTimeResult.ErrorMessage, 5000, 200);
                }
                return true;
            }

            // Forwarding lets the attached child interactor see results this class does not
            // recognize.
            return await base.HandleAsync(resultCode, result, context);
        }
    }
}
