/*
 * Backs the delivery-instructions row of checkout and holds the interactor that does the
 * navigating and saving. It watches order changes to decide whether the row applies and what text
 * it shows. Init subscribes to the order stream and hands the checkout view model, disposables and
 * token to the interactor, so it must run before the row's action is used.
 */
using System;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.NavigationInfoItem;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.DeliveryInstructions
{
    public class DeliveryInstructionInfoViewModel : NavigationInfoItemViewModel
    {
        private bool _isAvailable;

        public DeliveryInstructionInfoViewModel(
            IDeliveryInstructionInfoInteractor deliveryInstructionInfoInteractor,
            string title,
            Func<Task> primaryAction)
            : base(title, primaryAction)
        {
            DeliveryInstructionInfoInteractor = deliveryInstructionInfoInteractor.NotNull();
        }

        public bool IsAvailable
        {
            get => _isAvailable;
            // Raises a change notification only when the value actually flips; it is set from the
            // order stream.
            private set
            {
                if (_isAvailable == value)
                {
                    return;
                }

                _isAvailable = value;
                RaisePropertyChanged(nameof(IsAvailable));
            }
        }

        public IDeliveryInstructionInfoInteractor DeliveryInstructionInfoInteractor { get; }

        public void Init(
            OrderCheckoutViewModel orderCheckoutViewModel,
            IObservable<Core.Services.Order.Models.Order> orderChangedObservable,
            CompositeDisposable lifecycleDisposable,
            CancellationToken lifecycleCancellationToken)
        {
            orderChangedObservable.Subscribe(OnOrderInfoChanged).TrackBy(lifecycleDisposable);
            // The checkout view model becomes the interactor's host, so results and the
            // expired-order cancellation are delivered to it.
            DeliveryInstructionInfoInteractor.Initialize(orderCheckoutViewModel, lifecycleDisposable, lifecycleCancellationToken);
        }

        private void OnOrderInfoChanged(Core.Services.Order.Models.Order order)
        {
            // Null orders are ignored, leaving the availability and text from the previous order
            // in place.
            if (order == null)
            {
                return;
            }
            // True only for Dispatch orders; every other delivery mode hides the row.
            IsAvailable = DeliveryMode.Dispatch.Equals(order.DeliveryMode);
            // A missing dispatch info or address gives null text, which SetDeliveryInstructionText
            // treats like empty instructions.
            SetDeliveryInstructionText(order.DeliveryInfo.DispatchInfo?.DeliveryAddress?.SpecialInstructions);
        }

        private void SetDeliveryInstructionText(string deliveryInstructionText)
        {
            Description = deliveryInstructionText;
            // Whitespace-only text counts as empty and gives the short form. Description still
            // receives the raw text, and Subtitle keeps whatever it held before.
            if(!string.IsNullOrWhiteSpace(deliveryInstructionText))
            {
                IsFullInfo = true;
                Subtitle = Resources.Strings.OrderCheckout_DeliveryInstructions_Subtitle;
            }
            else
            {
                IsFullInfo = false;
            }
        }
    }
}
