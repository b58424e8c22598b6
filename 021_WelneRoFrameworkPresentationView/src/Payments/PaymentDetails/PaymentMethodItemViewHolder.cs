/*
 * Binds a payment method row for the payment details list to the same view model type as the
 * ordering row holder. The card number text and the converter-chosen state image are bound the
 * same way. This holder also sets a fixed credit card icon in the constructor. It tints the state
 * image from the same state value, with the row's theme passed to the colour converter. It has no
 * accessibility binding.
 */
using Android.Views;
using Android.Widget;

using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;

using WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods;

namespace WelneRo.Framework.Presentation.Views.Payments.PaymentDetails
{
    public class PaymentMethodItemViewHolder : RecyclerViewBindableItemViewHolder<object, PaymentMethodItemViewModel>
    {
        public PaymentMethodItemViewHolder(View itemView) : base(itemView)
        {
            NumberCardTextView = itemView.FindViewById<TextView>(Resource.Id.cell_payment_method_number_textview);
            PaymentMethodStateImageView = itemView.FindViewById<ImageView>(Resource.Id.cell_payment_method_state_imageview);
            // The card icon is not bound. It is set once here and stays the same for every item
            // this holder is reused for.
            var iconImageView = itemView.FindViewById<ImageView>(Resource.Id.cell_payment_method_card_imageview);
            iconImageView.SetImageResource(Resource.Drawable.img_credit_card_light_36);
        }

        private TextView NumberCardTextView { get; }
        private ImageView PaymentMethodStateImageView { get; }

        public override void Bind(BindingSet<PaymentMethodItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(NumberCardTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CardNumber);

            bindingSet.Bind(PaymentMethodStateImageView)
                .For(v => v.SetImageResourceBinding())
                .To(vm => vm.CreditCardItemState)
                .WithConversion<PaymentMethodItemStateValueConverter>();

            // Two bindings share CreditCardItemState as their source on one image view: the one
            // above picks the drawable, and this one picks its tint list. The theme of the row's
            // context is handed to the colour converter as its parameter.
            bindingSet.Bind(PaymentMethodStateImageView)
                .For(v => v.ImageTintListBinding())
                .To(vm => vm.CreditCardItemState)
                .WithConversion<PaymentMethodItemStateColorValueConverter>(converterParameter: ItemView.Context.Theme);
        }
    }
}
