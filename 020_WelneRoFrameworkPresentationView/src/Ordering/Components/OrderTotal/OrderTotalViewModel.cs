/*
 * Shows an order's price breakdown (subtotal, discount, delivery fee, tip, gift card and total) as
 * bindable numbers plus formatted price strings. It also opens the fee details screen from the
 * combined fees and taxes. Init subscribes OnStateChanged to the order stream for the owning
 * lifecycle and forwards the same inputs to the optional tips view model. UpdateTotal applies a
 * selected gift card to OrderTotal to produce Total. Every setter ignores unchanged values and
 * also notifies the text or flag properties derived from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Ordering.FeeDetails;
using WelneRo.Framework.Ordering.FeeDetails.Views;
using WelneRo.Framework.Ordering.Navigation;
using WelneRo.Framework.Presentation.Views.InlineMessage;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips;
using WelneRo.Framework.Ordering.OrderTotal.Views;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTotal
{
    public partial class OrderTotalViewModel: ViewModel
    {
        public string Key { get; } = "OrderTotalViewModel";
        private readonly WelneRo.Framework.Ordering.Navigation.IOrderingNavigationService _orderingNavigationService;

        private InlineMessageViewModel validationViewModel;
        private OrderTotalItemViewModel taxesAndFeesItemViewModel;

        private double subtotal;
        private double total;
        private double orderTotal;
        private double? selectedGiftCardBalance;
        private double usedGiftCardBalance;
        private double discount;
        private double deliveryFee;
        /// <summary>
        /// Starting as empty lists lets NavigateToFeeDetails copy and enumerate them before any
        /// order state arrives.
        /// </summary>
        private IReadOnlyCollection<TaxValue> taxes = new List<TaxValue>();
        private IReadOnlyCollection<FeeItem> fees = new List<FeeItem>();
        private double tip;
        private DeliveryMode deliveryMode;
        private bool hasTip;
        private bool hasGiftCard;
        private ILifecycleViewModel lifecycleViewModel;

        /// <summary>
        /// This constructor leaves TipsViewModel null. The null-conditional calls in Init and
        /// HandleResult allow for that.
        /// </summary>
        public OrderTotalViewModel(WelneRo.Framework.Ordering.Navigation.IOrderingNavigationService orderingNavigationService)
        {
            _orderingNavigationService = orderingNavigationService;
        }

        public OrderTotalViewModel(
            IOrderTipsInteractor orderTipsInteractor,
            WelneRo.Framework.Ordering.Navigation.IOrderingNavigationService orderingNavigationService) : this(orderingNavigationService)
        {
            // TipsViewModel is only set here, so only views built with a tips interactor get a
            // tips section.
            TipsViewModel = new OrderTipsViewModel(orderTipsInteractor);
        }

        public InlineMessageViewModel ValidationViewModel
        {
            get => validationViewModel;
            private set
            {
                if (Equals(validationViewModel, value))
                    return;

                validationViewModel = value;

                // IsValid and ErrorMessage are computed from ValidationViewModel, so both are
                // re-raised whenever it changes.
                RaisePropertyChanged(nameof(IsValid));
                RaisePropertyChanged(nameof(ErrorMessage));
                RaisePropertyChanged(nameof(ValidationViewModel));
            }
        }

        /// <summary>
        /// Valid when there is no message, or when the message is not of the error type.
        /// </summary>
        public bool IsValid => ValidationViewModel == null || ValidationViewModel.MessageType != InlineMessageType.Error;

        public string SubtotalPrice => PriceFormatter.FormatPrice(Subtotal);

        public string DiscountPrice => PriceFormatter.FormatPrice(Discount);

        public OrderTotalItemViewModel TaxesAndFeesItemViewModel
        {
            get => taxesAndFeesItemViewModel;
            private set
            {
                if (Equals(taxesAndFeesItemViewModel, value))
                    return;

                taxesAndFeesItemViewModel = value;

                RaisePropertyChanged(nameof(TaxesAndFeesItemViewModel));
            }
        }

        public string TotalPrice => PriceFormatter.FormatPrice(Total);

        public string GiftCardAmount => PriceFormatter.FormatPrice(UsedGiftCardBalance);

        public string DeliveryFeeText => PriceFormatter.FormatPrice(DeliveryFee);

        public string TipAmount => PriceFormatter.FormatPrice(Tip);

        public OrderTipsViewModel TipsViewModel { get; }

        public double Subtotal
        {
            get => subtotal;
            private set
            {
                // Uses exact double comparison, so any change at all, however small, raises
                // notifications.
                if (subtotal == value)
                    return;

                subtotal = value;

                RaisePropertyChanged(nameof(SubtotalPrice));
                RaisePropertyChanged(nameof(Subtotal));
            }
        }

        public double Total
        {
            get => total;
            private set
            {
                if (total == value)
                    return;

                total = value;

                RaisePropertyChanged(nameof(TotalPrice));
                RaisePropertyChanged(nameof(Total));
            }
        }

        /// <summary>
        /// The amount before any gift card. This setter doesn't recompute Total; only UpdateTotal
        /// derives Total from it.
        /// </summary>
        public double OrderTotal
        {
            get => orderTotal;
            private set
            {
                if (orderTotal == value)
                    return;

                orderTotal = value;

                RaisePropertyChanged(nameof(OrderTotal));
            }
        }

        public double? SelectedGiftCardBalance
        {
            get => selectedGiftCardBalance;
            private set
            {
                // object.Equals on the nullable values treats null to null, and equal amounts, as
                // unchanged.
                if (Equals(SelectedGiftCardBalance, value))
                    return;

                selectedGiftCardBalance = value;

                RaisePropertyChanged(nameof(SelectedGiftCardBalance));
            }
        }

        /// <summary>
        /// UpdateTotal stores the applied gift card amount negated, so Total is simply OrderTotal
        /// plus this value.
        /// </summary>
        public double UsedGiftCardBalance
        {
            get => usedGiftCardBalance;
            private set
            {
                if (usedGiftCardBalance == value)
                    return;

                usedGiftCardBalance = value;

                RaisePropertyChanged(nameof(GiftCardAmount));
                RaisePropertyChanged(nameof(UsedGiftCardBalance));
            }
        }

        public double Discount
        {
            get => discount;
            private set
            {
                if (discount == value)
                    return;

                discount = value;

                RaisePropertyChanged(nameof(DiscountPrice));
                // Also notifies HasDiscount, so bindings on it re-read after a discount change.
                RaisePropertyChanged(nameof(HasDiscount));
                RaisePropertyChanged(nameof(Discount));
            }
        }

        public double DeliveryFee
        {
            get => deliveryFee;
            private set
            {
                if (deliveryFee == value)
                    return;

                deliveryFee = value;

                RaisePropertyChanged(nameof(DeliveryFeeText));
                RaisePropertyChanged(nameof(HasDeliveryFee));
                RaisePropertyChanged(nameof(DeliveryFee));
            }
        }

        private IReadOnlyCollection<TaxValue> Taxes
        {
            get => taxes;
            set
            {
                // Equals compares references here. A new collection with the same items still
                // counts as a change and re-raises the fee details command.
                if (Equals(Taxes, value))
                    return;

                taxes = value;
                RaisePropertyChanged(nameof(NavigateToFeeDetailsCommand));
                RaisePropertyChanged(nameof(Taxes));
            }
        }

        private IReadOnlyCollection<FeeItem> Fees
        {
            get => fees;
            set
            {
                if (Equals(Fees, value))
                    return;

                fees = value;
                RaisePropertyChanged(nameof(NavigateToFeeDetailsCommand));
                RaisePropertyChanged(nameof(Fees));
            }
        }

        public double Tip
        {
            get => tip;
            private set
            {
                if (tip == value)
                    return;

                tip = value;

                RaisePropertyChanged(nameof(TipAmount));
                RaisePropertyChanged(nameof(Tip));
            }
        }

        public DeliveryMode DeliveryMode
        {
            get
            {
                return deliveryMode;
            }
            private set
            {
                if (Equals(deliveryMode, value))
                    return;

                deliveryMode = value;

                // HasDeliveryFee is raised by both this setter and the DeliveryFee setter, so
                // bindings on it refresh when either one changes.
                RaisePropertyChanged(nameof(HasDeliveryFee));
                RaisePropertyChanged(nameof(DeliveryMode));
            }
        }

        public bool HasTip
        {
            get => hasTip;
            private set
            {
                if (hasTip == value)
                    return;

                hasTip = value;

                RaisePropertyChanged(nameof(HasTip));
            }
        }

        public bool HasGiftCard
        {
            get => hasGiftCard;
            private set
            {
                if (hasGiftCard == value)
                    return;

                hasGiftCard = value;

                RaisePropertyChanged(nameof(HasGiftCard));
            }
        }

        public string ErrorMessage
        {
            // Reads through ValidationViewModel, giving an empty string when there is no message.
            get => ValidationViewModel?.Message ?? string.Empty;
            set
            {
                if (string.Equals(ErrorMessage, value, StringComparison.Ordinal))
                    return;

                // Null or whitespace clears the validation message, which makes IsValid true. Any
                // other text becomes an error-type inline message.
                ValidationViewModel = string.IsNullOrWhiteSpace(value)
                    ? null
                    : new InlineMessageViewModel(value, InlineMessageType.Error);

                RaisePropertyChanged(nameof(ErrorMessage));
            }
        }

        private Command NavigateToFeeDetailsCommand => CommandProvider.Get(NavigateToFeeDetails);

        private ILifecycleViewModel LifecycleViewModel
        {
            get => lifecycleViewModel;
            set
            {
                if (Equals(lifecycleViewModel, value))
                    return;

                lifecycleViewModel = value;

                RaisePropertyChanged(nameof(NavigateToFeeDetailsCommand));
                RaisePropertyChanged(nameof(LifecycleViewModel));
            }
        }

        /// <summary>
        /// Stores the hosting lifecycle view model as the navigation source for fee details. It
        /// then subscribes OnStateChanged to order updates, registering the subscription with
        /// lifecycleDisposable through TrackBy. Finally it passes the same inputs to TipsViewModel.
        /// Call this before NavigateToFeeDetailsCommand can run.
        /// </summary>
        public void Init(
            ILifecycleViewModelWithResultHandler lifecycleViewModel,
            IObservable<Order> orderingStateObservable,
            ICollection<IDisposable> lifecycleDisposable,
            CancellationToken lifecycleCancellationToken)
        {
            LifecycleViewModel = lifecycleViewModel;

            orderingStateObservable
                .Subscribe(OnStateChanged)
                .TrackBy(lifecycleDisposable);

            TipsViewModel?.Init(lifecycleViewModel, orderingStateObservable, lifecycleDisposable, lifecycleCancellationToken);
        }

        /// <summary>
        /// Total is computed from OrderTotal at the time of the call. With OrderTotal 30: a balance
        /// of 50 gives a used amount of -30 and Total 0; a balance of 10 gives -10 and Total 20;
        /// null gives 0, HasGiftCard false and Total 30. Call again after OrderTotal changes.
        /// </summary>
        public void UpdateTotal(double? giftCardBalance)
        {
            SelectedGiftCardBalance = giftCardBalance;

            if (SelectedGiftCardBalance == null)
            {
                HasGiftCard = false;
                UsedGiftCardBalance = 0;
            }
            else
            {
                // A selected balance of 0 is not counted as having a gift card. Min(30, 0) negated
                // equals 0, so Total stays 30.
                HasGiftCard = giftCardBalance > 0;
                UsedGiftCardBalance = -Math.Min(OrderTotal, SelectedGiftCardBalance.Value);
            }

            Total = OrderTotal + UsedGiftCardBalance;
        }

        private void NavigateToFeeDetails()
        {
            // Copies Fees into a new list so the mapped taxes can be appended without changing the
            // stored collection. The result holds the fees first, then the taxes.
            var feeItems = new List<FeeItem>(Fees);
            var taxesAsFeeItem = Taxes
                .Select(TaxValueMapper.ToFeeItem)
                .ToList();
            feeItems.AddRange(taxesAsFeeItem);

            var feeDetailsParameters = new FeeDetailsParameters(feeItems);
            // Navigates from the lifecycle view model stored by Init.
            _orderingNavigationService.NavigateToFeeDetails(LifecycleViewModel, feeDetailsParameters);
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
			// Forwards screen results, such as a custom tip result, to the tips view model.
			// Nothing happens when there is no tips section.
			TipsViewModel?.HandleResult(resultCode, result);
        }
    }
}
