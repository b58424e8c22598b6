/*
 * Presents one past order in a recent-orders list. The private constructor is reached only through
 * Create, which flattens a RecentOrder into an id, a location, money amounts, an optional
 * placement time and an availability flag. Amounts are kept as raw doubles and turned into display
 * strings through PriceFormatter on every read. The discount flag is fixed once at construction.
 */
namespace WelneRo.Framework.Presentation.Views.Ordering.RecentOrders
{
    using System;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Core.Services.Order.Models;
    using WelneRo.Framework.Domain.Utils;

    using WelneRo.Framework.Resources;
    using System.Linq;

    public class RecentOrderItemViewModel : ViewModel
    {
        /// <summary>
        /// Day and month name, then 12-hour time with an AM/PM designator; both follow the current
        /// culture when formatted.
        /// </summary>
        private readonly static string DATE_FORMAT = "d MMMM";
        private readonly static string TIME_FORMAT = "h:mm tt";

        private RecentOrderItemViewModel(string id, long locationId, double totalCost, DateTime? date, bool isPossibleToCreateOrder, double subtotal, double tax, double discount)
        {
            Id = id;
            LocationId = locationId;
            TotalCost = totalCost;
            Date = date;
            IsPossibleToCreateOrder = isPossibleToCreateOrder;
            Subtotal = subtotal;
            Tax = tax;
            Discount = discount;

            // Computed once here, since Discount never changes after construction.
            HasDiscount = CheckDiscountValue();
        }

        public string Id { get; }

        public long LocationId { get; }

        private DateTime? Date { get; }

        public string DateText => GetDateString();

        private double TotalCost { get; }

        private double Subtotal { get; }

        private double Tax { get; }

        private double Discount { get; }

        public string TotalCostText => GetTotalCostString();

        public string SubtotalCostText => GetSubtotalString();

        public string TaxCostText => GetTaxString();

        public string DiscountCostText => GetDiscountString();

        public bool IsPossibleToCreateOrder { get; }

        public bool HasDiscount { get; }

        private string GetDateString()
        {
            // Orders without a placement time show an empty date rather than failing.
            if (!Date.HasValue)
            {
                return String.Empty;
            }
            else
            {
                // The localized template receives the day-month text as its first argument and the
                // time text as its second.
                return string.Format(Strings.Recent_Orders_TimeFormat, Date.Value.ToString(DATE_FORMAT), Date.Value.ToString(TIME_FORMAT));
            }
        }

        private string GetTotalCostString()
        {
            return PriceFormatter.FormatPrice(TotalCost);
        }

        private string GetSubtotalString()
        {
            return PriceFormatter.FormatPrice(Subtotal);
        }

        private string GetTaxString()
        {
            return PriceFormatter.FormatPrice(Tax);
        }

        private string GetDiscountString()
        {
            // The discount is shown as a negative amount by putting a minus sign before the
            // formatted value.
            return "-" + PriceFormatter.FormatPrice(Discount);
        }

        private bool CheckDiscountValue()
        {
            // Only a positive discount counts, so zero or negative values leave HasDiscount false.
            return Discount > 0;
        }

        public static RecentOrderItemViewModel Create(RecentOrder order)
        {
            // A missing RestaurantInfo yields location 0. Reordering is allowed only when the
            // order lists no unavailable products.
            return new RecentOrderItemViewModel(order.Id,
                                                order.RestaurantInfo?.LocationId ?? 0L,
                                                order.Total,
                                                order.TimePlaced,
                                                !order.UnavailableProducts.Any(),
                                                order.Subtotal,
                                                order.SalesTax,
                                                order.Discount);
        }
    }
}
