/*
 * Builds the order-details section of checkout from five item view models: order type, location,
 * table number, delivery address and time. Each item's change button is wired to a private action
 * that forwards the latest order to the details interactor. Init gives the interactor its host and
 * lets every item subscribe to the order stream. It then records each emitted order in _state,
 * which most actions need before they do anything. Child-screen results come back through
 * HandleResult, and submission errors through TryHandleError.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;


namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails
{
    public class OrderDetailsViewModel : ViewModel
    {
        private readonly IOrderDetailsInteractor _orderDetailsInteractor;

        /// <summary>
        /// The latest order from the stream; until the first emission it is null, and all change
        /// actions except the table-number one do nothing.
        /// </summary>
        private Core.Services.Order.Models.Order _state;
        private bool _hasHeader;
        private OrderDetailsItemViewModel _orderTypeViewModel;
        private OrderDetailsItemViewModel _orderLocationViewModel;
        private OrderDetailsItemViewModel _orderTableNumberViewModel;
        private OrderDetailsItemViewModel _orderDeliveryViewModel;
        private OrderDetailsItemViewModel _orderTimeViewModel;

        public OrderDetailsViewModel(
            IFeatureTogglesService featureTogglesService,
            IOrderDetailsInteractor orderDetailsInteractor,
            bool hasHeader,
            bool canBeModified)
        {
            // The type row can be changed when the order is modifiable, and also whenever the
            // dispatch feature toggle is off.
            OrderTypeViewModel = new OrderTypeItemViewModel(
                Resources.Strings.Checkout_OrderDetails_OrderType_Text,
                Resources.Strings.Checkout_OrderDetails_Change_Button,
                RequestChangeOrderTypeAction,
                canBeModified || !featureTogglesService.IsDispatchEnabled());

            OrderDeliveryViewModel = new OrderDeliveryToItemViewModel(
                Resources.Strings.Checkout_OrderDetails_DeliveryTo_Title,
                Resources.Strings.Checkout_OrderDetails_Change_Button,
                RequestChangeDeliveryAddressAction,
                canBeModified,
                false);

            // The table-number row is created with isAvailable false.
            OrderTableNumberViewModel = new OrderTableNumberItemViewModel(
                Resources.Strings.Checkout_OrderDetails_PickingUpFrom_Text,
                Resources.Strings.Checkout_OrderDetails_Change_Button,
                RequestChangeTableNumberAction,
                canBeModified,
                false);

            // The location and time rows use their default availability and follow canBeModified.
            OrderLocationViewModel = new OrderLocationItemViewModel(
                Resources.Strings.Checkout_OrderDetails_PickingUpFrom_Text,
                Resources.Strings.Checkout_OrderDetails_Change_Button,
                RequestChangeOrderLocationAction,
                canBeModified);

            OrderTimeViewModel = new OrderTimeItemViewModel(
                Resources.Strings.Checkout_OrderDetails_PickupTime_Text,
                Resources.Strings.Checkout_OrderDetails_Change_Button,
                RequestChangeOrderTimeAction,
                canBeModified);

            _orderDetailsInteractor = orderDetailsInteractor.NotNull();
            // Fixed at construction; the private setter is not called anywhere else in this class.
            HasHeader = hasHeader;
        }

        public bool HasHeader
        {
            get => _hasHeader;
            private set
            {
                if (_hasHeader == value)
                {
                    return;
                }

                _hasHeader = value;
                RaisePropertyChanged(nameof(HasHeader));
            }
        }

        public OrderDetailsItemViewModel OrderTypeViewModel
        {
            get => _orderTypeViewModel;
            private set
            {
                // The item setters are private and used only by the constructor; the equality
                // check avoids redundant notifications.
                if (Equals(_orderTypeViewModel, value))
                {
                    return;
                }

                _orderTypeViewModel = value;
                RaisePropertyChanged(nameof(OrderTypeViewModel));
            }
        }

        public OrderDetailsItemViewModel OrderLocationViewModel
        {
            get => _orderLocationViewModel;
            private set
            {
                if (Equals(_orderLocationViewModel, value))
                {
                    return;
                }

                _orderLocationViewModel = value;
                RaisePropertyChanged(nameof(OrderLocationViewModel));
            }
        }

        public OrderDetailsItemViewModel OrderTableNumberViewModel
        {
            get => _orderTableNumberViewModel;
            private set
            {
                if (Equals(_orderTableNumberViewModel, value))
                {
                    return;
                }

                _orderTableNumberViewModel = value;
                RaisePropertyChanged(nameof(OrderTableNumberViewModel));
            }
        }

        public OrderDetailsItemViewModel OrderDeliveryViewModel
        {
            get => _orderDeliveryViewModel;
            private set
            {
                if (Equals(_orderDeliveryViewModel, value))
                {
                    return;
                }

                _orderDeliveryViewModel = value;
                RaisePropertyChanged(nameof(OrderDeliveryViewModel));
            }
        }

        public OrderDetailsItemViewModel OrderTimeViewModel
        {
            get => _orderTimeViewModel;
            private set
            {
                if (Equals(_orderTimeViewModel, value))
                {
                    return;
                }

                _orderTimeViewModel = value;
                RaisePropertyChanged(nameof(OrderTimeViewModel));
            }
        }

        public void Init(
            ILifecycleViewModel host,
            IObservable<Core.Services.Order.Models.Order> checkoutInfoChanged,
            ICollection<IDisposable> lifecycleDisposable)
        {
            // The interactor gets the host first; the null-conditional calls below tolerate unset
            // rows, although the constructor sets all five.
            _orderDetailsInteractor.Init(host);

            OrderTypeViewModel?.Init(checkoutInfoChanged, lifecycleDisposable);
            OrderTableNumberViewModel?.Init(checkoutInfoChanged, lifecycleDisposable);
            OrderDeliveryViewModel?.Init(checkoutInfoChanged, lifecycleDisposable);
            OrderLocationViewModel?.Init(checkoutInfoChanged, lifecycleDisposable);
            OrderTimeViewModel?.Init(checkoutInfoChanged, lifecycleDisposable);

            // Subscribed last, so a stream that emits synchronously on subscription reaches the
            // rows before _state is set.
            checkoutInfoChanged.Subscribe(SetState).TrackBy(lifecycleDisposable);
        }

        private void SetState(Core.Services.Order.Models.Order state)
        {
            _state = state;
        }

        private async Task RequestChangeOrderTimeAction()
        {
            if (_state != null)
            {
                await _orderDetailsInteractor.RequestChangeOrderTimeAsync(_state);
            }
        }

        private async Task RequestChangeOrderTypeAction()
        {
            if (_state != null)
            {
                await _orderDetailsInteractor.RequestChangeOrderTypeAsync(_state);
            }
        }

        private async Task RequestChangeTableNumberAction()
        {
            // Unlike the other actions this one does not check _state. It records a
            // checkout-progress analytics event and asks the interactor for a table-number change
            // even before any order has arrived.
            global::WelneRo.Framework.Application.Analytics.Analytics.Current.TrackCheckoutProgress("table_number");
            await _orderDetailsInteractor.RequestChangeOrderTableNumberAsync();
        }

        private async Task RequestChangeOrderLocationAction()
        {
            if (_state != null)
            {
                await _orderDetailsInteractor.RequestChangeOrderLocationAsync(_state, true);
            }
        }

        private async Task RequestChangeDeliveryAddressAction()
        {
            if (_state != null)
            {
                await _orderDetailsInteractor.RequestChangeDeliveryAddressAsync(_state);
            }
        }

        public bool TryHandleError(Exception exception)
        {
            // Only the time row is consulted. It claims InvalidOrderTimeException and returns
            // false for anything else, leaving the caller to handle it.
            return OrderTimeViewModel.TryHandleError(exception);
        }

        /// <summary>
        /// Forwards the child screen's result together with the last order seen, which is null if
        /// the stream has not emitted yet.
        /// </summary>
        internal void HandleResult(ResultCode resultCode, Result result) =>
            _orderDetailsInteractor.HandleAsync(resultCode, result, _state);
    }
}
