/*
 * Drives the order bar: the chosen location's address or delivery address, the delivery-mode text,
 * and a child basket view model. Initialize hands the host lifecycle to the interactor. Activate
 * subscribes both this view model and the basket to the ordering-state stream. Each emitted state
 * updates OrderingState, LocationAddress and IsLocationSelected, and their setters refresh the
 * dependent texts and command. Location navigation, opening the basket and result handling are all
 * delegated to IOrderBarInteractor.
 */
using System;
using System.Collections.Generic;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Domain.Base;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.Basket;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.OrderBar
{
    public class OrderBarViewModel : ViewModel
    {
        private readonly IOrderBarInteractor _locationBarInteractor;
        private readonly OrderBarContext _context;

        /// <summary>
        /// This starts as true, so before any state arrives the texts take the selected branch.
        /// With OrderingState still null, those helpers fall back to the same select-location and
        /// location-selected strings.
        /// </summary>
        private bool _isLocationSelected = true;
        private string _locationAddress;

        private OrderingState _orderingState;

        public OrderBarViewModel(IOrderBarInteractor locationBarInteractor, OrderBarContext context)
        {
            _locationBarInteractor = locationBarInteractor;
            _context = context;

            Basket = new BasketViewModel(NavigateToBasket);
        }

        public bool IsLocationSelected
        {
            get => _isLocationSelected;
            private set
            {
                if (_isLocationSelected == value)
                    return;

                _isLocationSelected = value;
                // LocationAddressText, LocationActionText and the command all depend on this flag,
                // so their bindings are refreshed too.
                RaisePropertyChanged(nameof(LocationAddressText));
                RaisePropertyChanged(nameof(LocationActionText));
                RaisePropertyChanged(nameof(NavigateToLocationSelectionCommand));
                RaisePropertyChanged(nameof(IsLocationSelected));
            }
        }

        /// <summary>
        /// Example: when no location is selected, this shows the select-location prompt. For a
        /// Dispatch order it shows the delivery address, and for any other mode the location
        /// address.
        /// </summary>
        public string LocationAddressText
            => !IsLocationSelected
                ? Strings.OrderBar_SelectLocation_Title
                : GetAddressText();

        public string LocationActionText
            => !IsLocationSelected
                ? Strings.OrderBar_LocationSelected_Title
                : GetDeliveryModeText();

        private string LocationAddress
        {
            get => _locationAddress;
            set
            {
                if (string.Equals(_locationAddress, value, StringComparison.Ordinal))
                    return;

                _locationAddress = value;
                RaisePropertyChanged(nameof(LocationAddressText));
                RaisePropertyChanged(nameof(LocationAddress));
            }
        }

        public BasketViewModel Basket { get; }

        public Command NavigateToLocationSelectionCommand =>
            CommandProvider.Get(NavigateToLocationSelection, nameof(NavigateToLocationSelectionCommand));

        public OrderingState OrderingState
        {
            get => _orderingState;
            private set
            {
                // Uses object.Equals, so whether a new state instance counts as a change depends
                // on how OrderingState defines equality.
                if (Equals(_orderingState, value))
                    return;

                _orderingState = value;
                RaisePropertyChanged(nameof(LocationAddressText));
                RaisePropertyChanged(nameof(LocationActionText));
                RaisePropertyChanged(nameof(NavigateToLocationSelectionCommand));
                RaisePropertyChanged(nameof(OrderingState));
            }
        }

        public void Initialize(ILifecycleViewModelWithResultHandler lifecycleViewModel)
        {
            _locationBarInteractor.Init(lifecycleViewModel);
        }

        public void Activate(IObservable<OrderingState> orderingStateObservable,
            ICollection<IDisposable> lifecycleDisposable)
        {
            // The subscription is added to lifecycleDisposable, so whoever owns that collection
            // ends it. The basket subscribes to the same stream next.
            orderingStateObservable
                .Subscribe(OrderingState_Changed)
                .TrackBy(lifecycleDisposable);
            Basket.Activate(orderingStateObservable, lifecycleDisposable);
        }

        private void OrderingState_Changed(OrderingState state)
        {
            // OrderingState is set first, so that when the later setters raise notifications,
            // GetAddressText and GetDeliveryModeText already read the new state.
            OrderingState = state;
            LocationAddress = state.LocationAddress;
            // A location counts as selected only with a non-blank address and a LocationId. For
            // example, address "Main St" with a null LocationId gives false, and so does a
            // whitespace address.
            IsLocationSelected = !string.IsNullOrWhiteSpace(LocationAddress) && state?.LocationId != null;
        }

        private void NavigateToLocationSelection()
        {
            // The tap is tracked on every press, before branching, and tagged with the host name
            // from the context.
            Application.Analytics.Analytics.Current.TrackFooterLocationSelection(_context.HostName);

            // When a location is already chosen and a state exists, the interactor is asked to
            // confirm changing it. Otherwise it opens location selection directly.
            if (IsLocationSelected && OrderingState != null)
            {
                var parameters = new LocationSettingsConfirmationParameters(false);
                _locationBarInteractor.RequestChangeLocationConfirmation(parameters);
            }
            else
            {
            _locationBarInteractor.RequestSelectLocation();
        }
        }

        private string GetDeliveryModeText()
        {
            if (OrderingState == null)
                return Strings.OrderBar_LocationSelected_Title;

            // TableSide and Dispatch each get their own title. Every other mode shows the pick-up
            // title.
            var locationText = OrderingState.DeliveryInfo.DeliveryMode == DeliveryMode.TableSide
                ? Strings.OrderBar_TableSide_Title
                : OrderingState.DeliveryInfo.DeliveryMode == DeliveryMode.Dispatch
                    ? Strings.OrderBar_Delivery_Title
                    : Strings.OrderBar_PickUp_Title;

            return locationText;
        }

        private string GetAddressText()
        {
            if (OrderingState == null)
                return Strings.OrderBar_SelectLocation_Title;

            // For Dispatch with dispatch info, the delivery address parts are joined with ", ".
            // The result is null when DeliveryAddress is missing. Other modes fall through to the
            // location address.
            if (OrderingState.DeliveryInfo.DeliveryMode == DeliveryMode.Dispatch &&
                OrderingState.DeliveryInfo.DispatchInfo != null)
            {
                return OrderingState.DeliveryInfo.DispatchInfo?.DeliveryAddress?.GetFullAddress(", ");
            }

            return LocationAddress;
        }

        private void NavigateToBasket()
        {
            _locationBarInteractor.NavigateToBasket();
        }

        /// <summary>
        /// The current OrderingState is passed along so the interactor handles the result against
        /// it.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            _locationBarInteractor.HandleAsync(resultCode, result, OrderingState);
        }
    }
}
