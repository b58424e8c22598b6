/*
 * Formats an order's money totals into display strings for the summary row of the confirmation
 * list. Instances come only from Create, because the constructor is private. Create forwards all
 * seven amounts, and the constructor converts each one through PriceFormatter once. Subtotal,
 * total, and taxes and fees are always formatted. Discount, delivery fee, tip and used gift card
 * balance are optional: a null amount leaves its text null, while 0 still produces formatted text.
 * Every setter compares ordinally and raises PropertyChanged only when the text actually changes.
 */
using System;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    /// <summary>
    /// Info item for summary on the order confirmation screen.
    /// </summary>
    public class SummaryItemViewModel : ViewModel
    {
        /// <summary>
        /// Each field holds already formatted text. The numeric amounts themselves are not kept.
        /// </summary>
        private string? _subtotalText;
        private string? _totalTaxesAndFeesHeaderText;
        private string? _totalTaxesAndFeesText;
        private string? _discountText;
        private string? _deliveryFeeText;
        private string? _tipText;
        private string? _totalText;
        private string? _usedGiftCardBalanceText;

        /// <summary>
        /// Subtotal price.
        /// </summary>
        public string? SubtotalText
        {
            get => _subtotalText;
            protected set
            {
                // The ordinal comparison with an early return stops repeated assignments of the
                // same text from raising PropertyChanged.
                if (String.Equals(_subtotalText, value, StringComparison.Ordinal))
                {
                    return;
                }
                _subtotalText = value;
                RaisePropertyChanged(nameof(SubtotalText));
            }
        }

        /// <summary>
        /// Total Taxes & fees header
        /// </summary>
        public string? TotalTaxesAndFeesHeaderText
        {
            get => _totalTaxesAndFeesHeaderText;
            protected set
            {
                if (String.Equals(_totalTaxesAndFeesHeaderText, value, StringComparison.Ordinal))
                {
                    return;
                }
                _totalTaxesAndFeesHeaderText = value;
                RaisePropertyChanged(nameof(TotalTaxesAndFeesHeaderText));
            }
        }

        /// <summary>
        /// Total Taxes & fees price.
        /// </summary>
        public string? TotalTaxesAndFeesText
        {
            get => _totalTaxesAndFeesText;
            protected set
            {
                if (String.Equals(_totalTaxesAndFeesText, value, StringComparison.Ordinal))
                {
                    return;
                }
                _totalTaxesAndFeesText = value;
                RaisePropertyChanged(nameof(TotalTaxesAndFeesText));
            }
        }

        /// <summary>
        /// Discount price.
        /// </summary>
        public string? DiscountText
        {
            get => _discountText;
            protected set
            {
                if (String.Equals(_discountText, value, StringComparison.Ordinal))
                {
                    return;
                }
                _discountText = value;
                RaisePropertyChanged(nameof(DiscountText));
            }
        }

        /// <summary>
        /// Delivery fee price.
        /// </summary>
        public string? DeliveryFeeText
        {
            get => _deliveryFeeText;
            protected set
            {
                if (String.Equals(_deliveryFeeText, value, StringComparison.Ordinal))
                {
                    return;
                }
                _deliveryFeeText = value;
                RaisePropertyChanged(nameof(DeliveryFeeText));
            }
        }

        /// <summary>
        /// Tip price.
        /// </summary>
        public string? TipText
        {
            get => _tipText;
            protected set
            {
                if (String.Equals(_tipText, value, StringComparison.Ordinal))
                {
                    return;
                }
                _tipText = value;
                RaisePropertyChanged(nameof(TipText));
            }
        }

        /// <summary>
        /// Total price.
        /// </summary>
        public string? TotalText
        {
            get => _totalText;
            protected set
            {
                if (String.Equals(_totalText, value, StringComparison.Ordinal))
                {
                    return;
                }
                _totalText = value;
                RaisePropertyChanged(nameof(TotalText));
            }
        }

        /// <summary>
        /// Gift Card Total price.
        /// </summary>
        public string? UsedGiftCardBalanceText
        {
            get => _usedGiftCardBalanceText;
            protected set
            {
                if (String.Equals(_usedGiftCardBalanceText, value, StringComparison.Ordinal))
                {
                    return;
                }
                _usedGiftCardBalanceText = value;
                RaisePropertyChanged(nameof(UsedGiftCardBalanceText));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SummaryItemViewModel"/> class.
        /// </summary>
        private SummaryItemViewModel(double subtotal, double totalTaxesAndFees, double total, double? discount = null, double? deliveryFee = null, double? tip = null, double? usedGiftCardBalance = null)
        {
            // Subtotal and total are required and always produce text.
            SubtotalText = PriceFormatter.FormatPrice(subtotal);
            TotalText = PriceFormatter.FormatPrice(total);
            // The discount is always shown as a negative amount, whatever its sign: both 2.5 and
            // -2.5 become FormatPrice(-2.5).
            DiscountText = discount.HasValue ? PriceFormatter.FormatPrice(-Math.Abs(discount.Value)) : null;
            // HasValue decides whether the line has text, not the size of the amount. A delivery
            // fee of 0 still gets formatted text, and only null leaves the text null.
            DeliveryFeeText = deliveryFee.HasValue ? PriceFormatter.FormatPrice(deliveryFee.Value) : null;
            TipText = tip.HasValue ? PriceFormatter.FormatPrice(tip.Value) : null;
            UsedGiftCardBalanceText = usedGiftCardBalance.HasValue ? PriceFormatter.FormatPrice(usedGiftCardBalance.Value) : null;
            // The header comes from the Strings resource rather than from any passed amount.
            TotalTaxesAndFeesHeaderText = Strings.OrderPrice_Taxes_Fees_Header;
            TotalTaxesAndFeesText = PriceFormatter.FormatPrice(totalTaxesAndFees);
        }

        /// <summary>
        /// Creates instance of <see cref="SummaryItemViewModel"/>
        /// </summary>
        public static SummaryItemViewModel Create(double subtotal, double totalTaxesAndFees, double total, double? discount = null, double? deliveryFee = null, double? tip = null, double? usedGiftCardBalance = null)
        {
            // The only way to build an instance outside this class. The optional amounts default
            // to null, so omitting them leaves their texts null.
            return new SummaryItemViewModel(subtotal, totalTaxesAndFees, total, discount, deliveryFee, tip, usedGiftCardBalance);
        }
    }
}
