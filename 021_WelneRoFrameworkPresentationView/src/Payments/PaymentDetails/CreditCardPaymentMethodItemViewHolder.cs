/*
 * Binds one credit-card row of a payment-method list to its CreditCardPaymentMethodItemViewModel.
 * The constructor looks up the row's views once and sets a fixed card icon. Bind then connects the
 * card number text, the visibility of a replace label and two separate bindings on the state
 * image. Both image bindings read the same CreditCardItemState: one converter picks the drawable
 * and the other picks the tint.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;

namespace WelneRo.Framework.Presentation.Views.Payments.PaymentDetails
{
    public class CreditCardPaymentMethodItemViewHolder : RecyclerViewBindableItemViewHolder<object,
        Ordering.Components.PaymentMethods.CreditCardPaymentMethodItemViewModel>
    {
        public CreditCardPaymentMethodItemViewHolder(View itemView) : base(itemView)
        {
            NumberCardTextView = itemView.FindViewById<TextView>(WelneRo.Framework.Presentation.Resource.Id
                .cell_payment_method_number_textview);
            PaymentMethodReplaceTextView = itemView.FindViewById<TextView>(
                WelneRo.Framework.Presentation.Resource.Id
                    .cell_payment_method_replace_textview);
            PaymentMethodStateImageView = itemView.FindViewById<ImageView>(
                WelneRo.Framework.Presentation.Resource.Id
                    .cell_payment_method_state_imageview);
            var paymentMethodCardIconImageView =
                itemView.FindViewById<ImageView>(
                    WelneRo.Framework.Presentation.Resource.Id
                        .cell_payment_method_card_imageview);
            // The card icon is set once here and never bound, so every row shows the same drawable
            // whatever its view model holds.
            paymentMethodCardIconImageView.SetImageResource(
                Resource.Drawable.img_credit_card_light_36);
        }

        private TextView NumberCardTextView { get; }
        private ImageView PaymentMethodStateImageView { get;}
        private TextView PaymentMethodReplaceTextView { get; }

        public override void Bind(
            BindingSet<Ordering.Components.PaymentMethods.CreditCardPaymentMethodItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(NumberCardTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CardNumber);

            bindingSet.Bind(PaymentMethodStateImageView)
                .For(v => v.SetImageResourceBinding())
                .To(vm => vm.CreditCardItemState)
                .WithConversion<PaymentMethodItemStateValueConverter>();
            
            // With FlexiMvvm's VisibleInvisible converter, false maps to Invisible rather than
            // Gone. The hidden replace label therefore keeps its space and the row layout does not
            // shift when IsNewCard changes.
            bindingSet.Bind(PaymentMethodReplaceTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsNewCard)
                .WithConversion<FlexiMvvm.ValueConverters.VisibleInvisibleValueConverter>();
            
            // The converter gets this row's context theme, so the tint for each state resolves
            // against the theme the item view was inflated with.
            bindingSet.Bind(PaymentMethodStateImageView)
                .For(v => v.ImageTintListBinding())
                .To(vm => vm.CreditCardItemState)
                .WithConversion<PaymentMethodItemStateColorValueConverter>(
                    this.ItemView.Context.Theme);
        }
    }
}
