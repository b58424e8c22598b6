/*
 * Turns one RecentOrder into ready-to-display values for a recent-orders list row. The constructor
 * copies the identifiers and formats every text once, so all properties except OrderTypeValue are
 * fixed after construction. The static Create wraps the constructor, and CreateRange builds the
 * matching product rows from the same order. GetOrderStateText maps the order status to a
 * localized label and lets construction fail for a status it does not cover.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Ordering;
using WelneRo.ZalnoRel.Application.Domain.RecentOrders;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.RecentOrders
{
    /// <summary>
    /// Holds the source order in Model alongside the derived texts, so code using this view model
    /// can reach the original order data.
    /// </summary>
    public class RecentOrderItemViewModel : ViewModel
    {
        private string _orderTypeValue;

        public RecentOrderItemViewModel(RecentOrder recentOrder)
        {
            Model = recentOrder;
            Id = recentOrder.Id;
            HandoffMode = recentOrder.HandoffMode;
            RestaurantId = recentOrder.RestaurantId;
            OrderState = recentOrder.Status;
            // Any status missing from GetOrderStateText's switch throws
            // ArgumentOutOfRangeException here, so a new OrderState value makes building this row
            // fail.
            OrderStateText = GetOrderStateText(OrderState);
            TotalCostText = string.Format(Strings.RecentOrders_TotalCostFormat_Text, PriceFormatter.FormatPrice(recentOrder.Total));
            DeliveryFee = PriceFormatter.FormatPrice(recentOrder.DeliveryFee);
            // True only when the order lists no unavailable products. A single missing product
            // turns it false.
            IsPossibleToCreateOrder = !recentOrder.UnavailableProducts.Any();

            // "MMMM d" gives the full month name and the day without a leading zero, for example
            // "March 5", in the current culture.
            string dateString = recentOrder.Date.ToString("MMMM d");
            string timeString = TimeFormatter.FormatToTime(recentOrder.Date.TimeOfDay);
            // The whole date line is upper-cased with invariant rules, and the accessibility text
            // on the next line embeds this upper-cased form.
            DateText = string.Format(Strings.RecentOrders_OrderDateTimeFormat_Text, dateString, timeString).ToUpperInvariant();
            AddToBasketButtonDescription = string.Format(Strings.Accessibility_RecentOrdersAddToBasket_Format_Text, DateText);

            // Only these two handoff modes set a label. For any other mode OrderTypeValue stays
            // null.
            if (HandoffMode == HandoffMode.Dispatch)
            {
                OrderTypeValue = Strings.RecentOrder_Delivery_Type;
            }
            else if (HandoffMode == HandoffMode.PickUpWindow)
            {
                OrderTypeValue = Strings.RecentOrder_PickUp_Type;
            }
        }

        public RecentOrder Model { get; }

        public string Id { get; }

        public long RestaurantId { get; }

        public OrderState OrderState { get; }

        public string OrderStateText { get; }

        public HandoffMode HandoffMode { get; }

        public string TotalCostText { get; }

        public string DeliveryFee { get; }

        public string DateText { get; }

        public string OrderTypeValue
        {
            get => _orderTypeValue;
            set
            {
                // Ordinal comparison, so only an exact change notifies listeners. Setting the same
                // text again, or null over null, raises no PropertyChanged.
                if (string.Equals(_orderTypeValue, value, StringComparison.Ordinal))
                {
                    return;
                }

                _orderTypeValue = value;
                RaisePropertyChanged(nameof(OrderTypeValue));
            }
        }

        public bool IsPossibleToCreateOrder { get; }

        public string AddToBasketButtonDescription { get; }

        public static RecentOrderItemViewModel Create(RecentOrder recentOrder)
        {
            return new RecentOrderItemViewModel(recentOrder);
        }

        /// <summary>
        /// Select is deferred, so each enumeration of the result creates fresh product view models
        /// from the order's current Products.
        /// </summary>
        public static IEnumerable<RecentOrderProductItemViewModel> CreateRange(RecentOrder recentOrder)
        {
            return recentOrder.Products.Select(product => new RecentOrderProductItemViewModel(product));
        }

        private string GetOrderStateText(OrderState orderState)
        {
            switch (orderState)
            {
                case OrderState.Completed:
                    return Strings.RecentOrders_CompletedState_Text;

                case OrderState.Canceled:
                    return Strings.RecentOrders_CancelledState_Text;

                case OrderState.Scheduled:
                    return Strings.RecentOrders_ScheduledState_Text;

                case OrderState.InProgress:
                    return Strings.RecentOrders_InProgressState_Text;

                case OrderState.PendingManualFire:
                    return Strings.RecentOrders_PendingManualFireState_Text;

                case OrderState.Transmitting:
                    return Strings.RecentOrders_TransmittingState_Text;

                // Reached for any status without a case above, which makes the constructor throw.
                default:
                    throw new ArgumentOutOfRangeException(nameof(orderState), orderState, null);
            }
        }
    }
}
