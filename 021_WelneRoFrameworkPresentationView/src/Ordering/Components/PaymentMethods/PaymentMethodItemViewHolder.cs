/*
 * Binds one payment method row of a recycler list to a PaymentMethodItemViewModel. The constructor
 * looks up the card number text and the state image in the inflated row once. Bind then ties the
 * text to the card number and the image resource to the item state through a converter. It also
 * ties the row's accessibility to the view model's descriptor.
 */
using Android.Views;
using Android.Widget;

using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public class PaymentMethodItemViewHolder : RecyclerViewBindableItemViewHolder<object, PaymentMethodItemViewModel>
    {
        public PaymentMethodItemViewHolder(View itemView) : base(itemView)
        {
            NumberCardTextView = itemView.FindViewById<TextView>(Resource.Id.cell_payment_method_number_textview);
            PaymentMethodStateImageView = itemView.FindViewById<ImageView>(Resource.Id.cell_payment_method_state_imageview);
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

            // The accessibility binding targets the whole row, ItemView, rather than one of its
            // child views.
            bindingSet.Bind(ItemView)
                .For(v => v.SetAccessibilityBinding())
                .To(vm => vm.AccessibilityDecorator.ItemAccessibilityDescriptor);
        }
    }
}
