/*
 * Binds one row of the payment method list to its PaymentMethodItemViewModel. The row shows the
 * card number text and a state icon converted from CreditCardItemState. A replace label's
 * visibility follows IsNewCard, and the whole row carries an accessibility description. The views
 * are found once in the constructor by their legacy layout ids and are reused every time the
 * holder is bound again.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods {
    public class LegacyPaymentMethodItemViewHolder : RecyclerViewBindableItemViewHolder<object, PaymentMethodItemViewModel> {
        public LegacyPaymentMethodItemViewHolder ( View itemView ) : base (itemView) {
            NumberCardTextView = itemView.FindViewById<TextView>(Resource.Id.cell_payment_method_number_textview_legacy);
            PaymentMethodReplaceTextView = itemView.FindViewById<TextView>(Resource.Id.cell_payment_method_replace_textview_legacy);
            PaymentMethodStateImageView = itemView.FindViewById<ImageView>(Resource.Id.cell_payment_method_state_imageview_legacy);
        }

        private TextView NumberCardTextView { get; }

        private ImageView PaymentMethodStateImageView { get; }

        private TextView PaymentMethodReplaceTextView { get; }

        public override void Bind ( BindingSet<PaymentMethodItemViewModel> bindingSet ) {
            base.Bind(bindingSet);

            bindingSet.Bind(NumberCardTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CardNumber);

            bindingSet.Bind(PaymentMethodStateImageView)
                .For(v => v.SetImageResourceBinding())
                .To(vm => vm.CreditCardItemState)
                .WithConversion<PaymentMethodItemStateValueConverter>();
            
            // The invisible converter hides the label but keeps its space, so the row layout does
            // not shift when IsNewCard changes.
            bindingSet.Bind(PaymentMethodReplaceTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsNewCard)
                .WithConversion<FlexiMvvm.ValueConverters.VisibleInvisibleValueConverter>();

            // The binding targets ItemView rather than a child view, so accessibility services
            // read the entire row as one element.
            bindingSet.Bind(ItemView)
                .For(v => v.SetAccessibilityBinding())
                .To(vm => vm.AccessibilityDecorator.ItemAccessibilityDescriptor);
        }
    }
}
