using System.Linq;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Ordering.OrderTotal.Views;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTotal
{
    /// <summary>
    /// The part that takes each new order state into the totals.
    /// </summary>
    public partial class OrderTotalViewModel
    {
        /// <summary>
        /// Zero or negative discounts count as no discount.
        /// </summary>
        public bool HasDiscount => Discount > 0;

        /// <summary>
        /// A delivery fee is shown only for dispatch orders that carry one.
        /// </summary>
        public bool HasDeliveryFee => DeliveryMode.Dispatch.Equals(DeliveryMode) && DeliveryFee > 0;

        private void OnStateChanged(Order order)
        {
            if (order == null)
            {
                return;
            }

            Subtotal = order.Subtotal;
            Discount = order.Discount;
            DeliveryMode = order.DeliveryMode;
            DeliveryFee = order.CustomerHandoffCharge;
            Tip = order.Tip;
            HasTip = order.Tip > 0;
            Taxes = order.Taxes.ToList();
            Fees = order.Fees.ToList();

            // One row for taxes and fees together; its info action opens the fee details.
            if (TaxesAndFeesItemViewModel == null)
            {
                TaxesAndFeesItemViewModel = new OrderTotalItemViewModel(Strings.OrderPrice_Taxes_Fees_Header, NavigateToFeeDetailsCommand);
            }

            TaxesAndFeesItemViewModel.UpdateAmount(PriceFormatter.FormatPrice(order.SalesTax + (order.TotalFees ?? 0)));

            OrderTotal = order.Total;
            UpdateTotal(SelectedGiftCardBalance);
        }
    }
}
