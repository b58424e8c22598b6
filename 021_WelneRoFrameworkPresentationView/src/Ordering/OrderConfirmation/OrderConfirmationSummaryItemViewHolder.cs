/*
 * Connects one SummaryItemViewModel to an OrderConfirmationSummaryItemView through FlexiMvvm
 * bindings. Bind first runs the base class's Bind and then registers bindings for the view's
 * TextViews. Value texts come from the model's formatted strings. For discount, tip, delivery fee
 * and gift card, that same string also drives the visibility of both the header and the value
 * through VisibleGoneValueConverter. Subtotal and total get only text bindings, and taxes and fees
 * is the one row whose header text also comes from the model.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;
using System.Linq.Expressions;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationSummaryItemViewHolder : ViewHolderBase<OrderConfirmationSummaryItemView, SummaryItemViewModel>
    {
        public OrderConfirmationSummaryItemViewHolder(OrderConfirmationSummaryItemView view)
            : base(view)
        {
        }

        /// <summary>
        /// The base Bind is called before anything else, so whatever it registers comes ahead of
        /// the bindings added here.
        /// </summary>
        public override void Bind(BindingSet<SummaryItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            // This method binds no visibility for subtotal or total, so those rows keep whatever
            // visibility the layout gives them.
            bindingSet.Bind(View.SubtotalValueTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.SubtotalText);

            bindingSet.Bind(View.TotalValueTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.TotalText);

            bindingSet.Bind(View.DiscountValueTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.DiscountText);

            // Header and value are bound to the same property with the same converter, so the
            // label and the amount appear or disappear together. Removing one of the pair would
            // leave a label without an amount, or an amount without a label.
            bindingSet.Bind(View.DiscountHeaderTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.DiscountText)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(View.DiscountValueTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.DiscountText)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(View.TipValueTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.TipText);

            // Same pairing as discount: TipText feeds the value text and, through the converter,
            // the visibility of both tip views.
            bindingSet.Bind(View.TipHeaderTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.TipText)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(View.TipValueTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.TipText)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(View.DeliveryFeeValueTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.DeliveryFeeText);

            bindingSet.Bind(View.DeliveryFeeHeaderTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.DeliveryFeeText)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(View.DeliveryFeeValueTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.DeliveryFeeText)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(View.GiftCardValueTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.UsedGiftCardBalanceText);

            bindingSet.Bind(View.GiftCardHeaderTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.UsedGiftCardBalanceText)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(View.GiftCardValueTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.UsedGiftCardBalanceText)
                .WithConversion<VisibleGoneValueConverter>();

            // Unlike the other rows, this header takes its text from the model. Neither the header
            // nor the value of this row gets a visibility binding.
            bindingSet.Bind(View.TotalTaxesAndFeesHeaderTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.TotalTaxesAndFeesHeaderText);

            bindingSet.Bind(View.TotalTaxesAndFeesValueTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.TotalTaxesAndFeesText);
        }
    }
}
