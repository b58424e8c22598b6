/*
 * Displays one gift card row in a payment-method list. The constructor looks up the row's child
 * views once and fixes the card icon to the gift card drawable, and Bind then ties those views to
 * a GiftCardPaymentMethodItemViewModel. The state icon takes three bindings from two properties:
 * CreditCardItemState sets both its image and its tint through separate converters, and
 * IsSelectable decides whether it is shown at all. The right spacer's visibility runs opposite to
 * IsCheckoutPage.
 */
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods;

namespace WelneRo.Framework.Presentation.Views.Payments.PaymentDetails
{
    public class GiftCardPaymentMethodItemViewHolder : RecyclerViewBindableItemViewHolder<object, GiftCardPaymentMethodItemViewModel>
    {
        public GiftCardPaymentMethodItemViewHolder(View itemView)
            : base(itemView)
        {
            NumberCardTextView = itemView.FindViewById<TextView>(Resource.Id.cell_payment_method_number_textview);
            PaymentMethodReplaceTextView = itemView.FindViewById<TextView>(Resource.Id.cell_payment_method_replace_textview);
            PaymentMethodStateImageView = itemView.FindViewById<ImageView>(Resource.Id.cell_payment_method_state_imageview);
            PaymentMethodBalanceTextView = itemView.FindViewById<TextView>(Resource.Id.cell_payment_method_balance_textview);
            PaymentMethodRightSpaceView = itemView.FindViewById<FrameLayout>(Resource.Id.cell_payment_method_right_space_view);
            // The card icon is set here once rather than bound, so every gift card row shows the
            // same image whatever its view-model state.
            itemView.FindViewById<ImageView>(Resource.Id.cell_payment_method_card_imageview).SetImageResource(Resource.Drawable.img_gift_card_36);
        }

        private TextView NumberCardTextView { get; }

        private ImageView PaymentMethodStateImageView { get; }

        private TextView PaymentMethodReplaceTextView { get; }

        private TextView PaymentMethodBalanceTextView { get; }

        private FrameLayout PaymentMethodRightSpaceView { get; }

        public override void Bind(BindingSet<GiftCardPaymentMethodItemViewModel> bindingSet)
        {
            // The base class's bindings are applied before the row-specific ones below are added.
            base.Bind(bindingSet);

            bindingSet.Bind(NumberCardTextView).For(v => v.TextBinding()).To(vm => vm.CardNumber);
            bindingSet.Bind(PaymentMethodStateImageView).For(v => v.SetImageResourceBinding()).To(vm => vm.CreditCardItemState).WithConversion<PaymentMethodItemStateValueConverter>();
            // When IsSelectable is false the icon is Gone, so the image and tint bindings still
            // run but show nothing.
            bindingSet.Bind(PaymentMethodStateImageView).For(v => v.VisibilityBinding()).To(vm => vm.IsSelectable).WithConversion<VisibleGoneValueConverter>();
            // The tint converter is given the theme of the row's own context, so the state colour
            // is resolved against the theme that row was inflated with.
            bindingSet.Bind(PaymentMethodStateImageView).For(v => v.ImageTintListBinding()).To(vm => vm.CreditCardItemState).WithConversion<PaymentMethodItemStateColorValueConverter>(ItemView.Context.Theme);
            bindingSet.Bind(PaymentMethodBalanceTextView).For(v => v.TextBinding()).To(vm => vm.FormattedBalance);
            bindingSet.Bind(PaymentMethodRightSpaceView).For(v => v.VisibilityBinding()).To(vm => vm.IsCheckoutPage).WithConversion<InvertedVisibleGoneValueConverter>();
        }
    }
}
