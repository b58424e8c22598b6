/*
 * Shows a section header in the payment method list by binding a PaymentMethodGroup's Title to a
 * single text view.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
	public class PaymentMethodHeaderViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<object, PaymentMethodGroup>
	{
		public PaymentMethodHeaderViewHolder(View itemView) : base(itemView)
		{
			NameTextView = itemView.FindViewById<TextView>(Presentation.Resource.Id.cell_payment_method_header_name_textview);
		}

		private TextView NameTextView { get; }
		
		public override void Bind(BindingSet<PaymentMethodGroup> bindingSet)
		{
			base.Bind(bindingSet);
			bindingSet.Bind(NameTextView).For(v => v.TextBinding()).To(vm => vm.Title);
		}
	}
}
