/*
 * Turns the amounts of an order into display strings for a price breakdown. The detailed
 * constructor formats each nullable amount with PriceFormatter and leaves a string property null
 * when its amount is missing. Taxes and fees are different: they always get an
 * OrderTotalItemViewModel, which shows zero when the amount is absent. The order-based constructor
 * reads the same values from an OrderModel, tolerates a null order, and works out the reward and
 * promo flags. After construction only IsTipAllowed can change, and it raises change notification
 * when it does.
 */
using System.Linq;
using WelneRo.ZalnoRel.Application.Utils;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Ordering.OrderTotal.Views;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order
{
    public class OrderPriceViewModel : ViewModel
    {
        /// <summary>
        /// A handoff charge at or below this threshold counts as zero, so a floating-point leftover
        /// such as 1e-9 yields an empty string rather than a formatted price.
        /// </summary>
        private const double Tolerance = 0.0000001;

        private bool _isTipAllowed;

        public OrderPriceViewModel(double? subtotal, double? discount, double? tax, double? total, double? tip,
            double? customerHandoffCharge, double? serviceFees,
            bool isRewardApplied, bool isPromoCodeApplied, bool isTipAllowed, bool isDiscountAlwaysAvailable, bool hasTaxesAndFeesDetails,
            Command showServiceFeeInfoCommand = null)
        {
            // With no subtotal the property stays null rather than holding a formatted zero; Total
            // and Tip follow the same rule below.
            if (subtotal != null)
            {
                Subtotal = PriceFormatter.FormatPrice(subtotal.Value);
            }

            // `&&` binds tighter than `||`, so the discount is shown when the flag forces it or
            // when it is positive. A discount of 2.5 is formatted as -2.5, while a zero or
            // negative discount without the flag leaves Discount null.
            if (isDiscountAlwaysAvailable || discount != null && discount > 0)
            {
                Discount = PriceFormatter.FormatPrice((discount ?? 0) * -1);
            }

            if (total != null)
            {
                Total = PriceFormatter.FormatPrice(total.Value);
            }

            if (tip != null)
            {
                Tip = PriceFormatter.FormatPrice(tip.Value);
            }

            TaxesItem = new OrderTotalItemViewModel(Strings.OrderPrice_Taxes_Header);
            // A missing tax is formatted as 0, so the taxes row always has an amount.
            var taxString = PriceFormatter.FormatPrice(tax ?? 0);
            TaxesItem.UpdateAmount(taxString);

            // The fees row gets the info command only when details are enabled and a command was
            // passed; otherwise it is built without one.
            if (hasTaxesAndFeesDetails && showServiceFeeInfoCommand is not null)
            {
                FeesItem = new OrderTotalItemViewModel(Strings.OrderPrice_Fees_Header, showServiceFeeInfoCommand);
            }
            else
            {
                FeesItem = new OrderTotalItemViewModel(Strings.OrderPrice_Fees_Header);
            }

            var feeString = PriceFormatter.FormatPrice(serviceFees ?? 0);
            FeesItem.UpdateAmount(feeString);

            // This gives three states: null when there is no value, an empty string when the value
            // is at most Tolerance (zero or negative included), and a formatted price otherwise.
            if (customerHandoffCharge != null)
            {
                CustomerHandoffCharge = customerHandoffCharge.Value > Tolerance ?
                    PriceFormatter.FormatPrice(customerHandoffCharge.Value) :
                    string.Empty;
            }

            // When both a reward and a promo code apply, the reward heading wins.
            if (isRewardApplied)
            {
                DiscountHeaderText = Strings.OrderPrice_Discount_Header_Reward_Text;
            }
            else if (isPromoCodeApplied)
            {
                DiscountHeaderText = Strings.OrderPrice_Discount_Header_Promo_Code_Text;
            }
            else
            {
                DiscountHeaderText = Strings.OrderPrice_Discount_Header_Text;
            }

            // The value is assigned through the property, so passing true raises PropertyChanged
            // even during construction, since the field starts out false.
            IsTipAllowed = isTipAllowed;
        }

        /// <summary>
        /// Reads the amounts from an order; a reward or a promo code on the order sets the
        /// discount heading.
        /// </summary>
        public OrderPriceViewModel(OrderModel order, bool isTipAllowed, bool isDiscountAlwaysAvailable, bool hasTaxesAndFeesDetails,
            Command showServiceFeeInfoCommand = null)
            : this(order?.Subtotal, order?.Discount, order?.SalesTax, order?.Total, order?.Tip,
                order?.CustomerHandoffCharge, order?.ServiceFees,
                order?.AppliedRewards?.Any() == true, !string.IsNullOrWhiteSpace(order?.PromoCode), isTipAllowed, isDiscountAlwaysAvailable, hasTaxesAndFeesDetails,
                showServiceFeeInfoCommand)
        {
        }

        public string Subtotal { get; }

        public string Total { get; }

        public string Discount { get; }

        public string DiscountHeaderText { get; }

        public string Tip { get; }

        /// <summary>
        /// An equal value returns early so that no redundant notification is sent; this is the only
        /// property with a public setter.
        /// </summary>
        public bool IsTipAllowed
        {
            get => _isTipAllowed;
            set
            {
                if (_isTipAllowed == value)
                {
                    return;
                }

                _isTipAllowed = value;
                RaisePropertyChanged(nameof(IsTipAllowed));
            }
        }

        public string CustomerHandoffCharge { get; }
        
        public OrderTotalItemViewModel TaxesItem { get; }

        public OrderTotalItemViewModel FeesItem { get; }
    }
}
