/*
 * Shows a section header in the payment list by binding the header view model's Title to the name
 * text view found when the holder is created.
 */
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods;

namespace WelneRo.Framework.Presentation.Views.Payments.PaymentDetails
{
    public class PaymentMethodHeaderItemViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<object, PaymentMethodHeaderItemViewModel>
    {
        public PaymentMethodHeaderItemViewHolder(Android.Views.View itemView)
            : base(itemView)
        {
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.cell_payment_method_header_name_textview);
        }

        private TextView NameTextView { get; }

        public override void Bind(BindingSet<PaymentMethodHeaderItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Only the title is bound; any other header state comes from the base section-header
            // holder.
            bindingSet.Bind(NameTextView).For(v => v.TextBinding()).To(vm => vm.Title);
        }
    }
}
