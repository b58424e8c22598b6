/*
 * Builds the checkout order summary from three parts: a read-only product list, an order-total
 * section, and the special-instructions text. Init subscribes all three to the same order stream
 * and adds each subscription to the lifecycle collection it receives. The owning screen disposes
 * that collection. HandleResult forwards navigation results to the total section, the only part
 * here built with a navigation service. Init should run once, after construction, because every
 * call subscribes again.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Ordering.Navigation;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTotal;
using WelneRo.Framework.Infrastructure.Utils;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.OrderSummary
{
    public class CheckoutOrderSummaryViewModel : ViewModel
    {
        private OrderProductsViewModel _orderProductsViewModel;
        private OrderTotalViewModel _orderTotalViewModel;
        private string _specialInstructionsText;

        public CheckoutOrderSummaryViewModel(
                IToggleFeatureConfig toggleFeatureConfig,
                IOrderTipsInteractor orderTipsInteractor,
                WelneRo.Framework.Ordering.Navigation.IOrderingNavigationService orderingNavigationService
            )
        {
            // A read-only product list, with custom product tags shown only when the toggle is on.
            OrderProductsViewModel = OrderProductsViewModel.CreateReadonlyInstance(toggleFeatureConfig.EnableProductCustomTag);
            // The total section gets the tips interactor and ordering navigation. Results from
            // screens it opens come back through HandleResult.
            OrderTotalViewModel = new OrderTotalViewModel(orderTipsInteractor, orderingNavigationService);
        }

        public OrderProductsViewModel OrderProductsViewModel
        {
            get => _orderProductsViewModel;
            private set
            {
                // Setting the same instance again raises no property-changed event.
                if (Equals(_orderProductsViewModel, value))
                {
                    return;
                }

                _orderProductsViewModel = value;
                RaisePropertyChanged(nameof(OrderProductsViewModel));
            }
        }

        public OrderTotalViewModel OrderTotalViewModel
        {
            get => _orderTotalViewModel;
            private set
            {
                if (Equals(_orderTotalViewModel, value))
                {
                    return;
                }

                _orderTotalViewModel = value;
                RaisePropertyChanged(nameof(OrderTotalViewModel));
            }
        }
        
        public string SpecialInstructionsText
        {
            get => _specialInstructionsText;
            private set
            {
                // Repeated order emissions carrying the same text raise no property-changed event.
                if (_specialInstructionsText == value)
                {
                    return;
                }

                _specialInstructionsText = value;
                RaisePropertyChanged(nameof(SpecialInstructionsText));
            }
        }

        public void Init(
                ILifecycleViewModelWithResultHandler lifecycleViewModel,
                IObservable<Order> orderInfoChanged, 
                ICollection<IDisposable> lifecycleDisposable,
                CancellationToken lifecycleCancellationToken
            )
        {
            // The subscription is tracked so that it is disposed with the owning lifecycle and
            // does not outlive the screen.
            orderInfoChanged.Subscribe(OnOrderInfoChanged).TrackBy(lifecycleDisposable);

            OrderProductsViewModel?.InitReadonly(orderInfoChanged, lifecycleDisposable);
            // The total section also receives the result handler and cancellation token so it can
            // open screens and stop work when the lifecycle ends.
            OrderTotalViewModel?.Init(lifecycleViewModel, orderInfoChanged, lifecycleDisposable, lifecycleCancellationToken);
        }

        private void OnOrderInfoChanged(Order order)
        {
            // A null order is ignored and the last text stays on screen.
            if (order is null)
            {
                return;
            }

            // Special instructions "  no onions " display as "no onions", and missing instructions
            // set the text to null.
            SpecialInstructionsText = order.SpecialInstructions?.Trim();
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
            // Only the total section receives results, so results meant for other parts are not
            // handled here.
            OrderTotalViewModel?.HandleResult(resultCode, result);
        }
    }
}
