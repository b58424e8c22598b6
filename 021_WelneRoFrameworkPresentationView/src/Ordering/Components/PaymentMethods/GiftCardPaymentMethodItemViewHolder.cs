/*
 * Shows one gift-card entry in a payment method list. Its parent type is object, so only the item
 * view model is bound. The constructor looks up the child views once, and Bind attaches card
 * number, balance, state and type icons, accessibility and spacing to the
 * GiftCardPaymentMethodItemViewModel.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
	public class GiftCardPaymentMethodItemViewHolder : RecyclerViewBindableItemViewHolder<object, GiftCardPaymentMethodItemViewModel>
	{
		public GiftCardPaymentMethodItemViewHolder(View itemView) : base(itemView)
		{
			NumberCardTextView = itemView.FindViewById<TextView>(Resource.Id.cell_payment_method_number_textview);
			PaymentMethodReplaceTextView = itemView.FindViewById<TextView>(Resource.Id.cell_payment_method_replace_textview);
			PaymentMethodStateImageView = itemView.FindViewById<ImageView>(Resource.Id.cell_payment_method_state_imageview);
			PaymentMethodBalanceTextView= itemView.FindViewById<TextView>(Resource.Id.cell_payment_method_balance_textview);
			CardIconImageView = itemView.FindViewById<ImageView>(Resource.Id.cell_payment_method_card_imageview);
			PaymentMethodRightSpaceView = itemView.FindViewById<FrameLayout>(Resource.Id.cell_payment_method_right_space_view);
		}

		private TextView NumberCardTextView { get; }
		private ImageView PaymentMethodStateImageView { get; }
		private TextView PaymentMethodReplaceTextView { get; }
		private TextView PaymentMethodBalanceTextView { get; }
		private ImageView CardIconImageView { get; }
		private FrameLayout PaymentMethodRightSpaceView { get; }

		public override void Bind(BindingSet<GiftCardPaymentMethodItemViewModel> bindingSet)
		{
			base.Bind(bindingSet);
			bindingSet.Bind(NumberCardTextView).For(v => v.TextBinding())
				.To(vm => vm.CardNumber);
			
			// CreditCardItemState goes through PaymentMethodItemStateValueConverter to pick the
			// image resource.
			bindingSet.Bind(PaymentMethodStateImageView).For(v => v.SetImageResourceBinding())
				.To(vm=>vm.CreditCardItemState)
				.WithConversion<PaymentMethodItemStateValueConverter>();
			
			// The card-type icon image comes from PaymentMethodTypeImage through
			// PaymentTypeToImageValueConverter.
			bindingSet.Bind(CardIconImageView).For(v => v.SetImageResourceBinding())
				.To(vm=>vm.PaymentMethodTypeImage)
				.WithConversion<PaymentTypeToImageValueConverter>();

			// The same icon view is shown only while IsSelectable is true; false collapses it with
			// Gone.
			bindingSet.Bind(CardIconImageView)
				.For(v => v.VisibilityBinding())
				.To(vm => vm.IsSelectable)
				.WithConversion<VisibleGoneValueConverter>();

			// The descriptor goes on the whole row view, not on a child, so the row is described
			// as one item.
			bindingSet.Bind(ItemView)
				.For(v => v.SetAccessibilityBinding())
				.To(vm => vm.AccessibilityDecorator.ItemAccessibilityDescriptor);
			bindingSet.Bind(PaymentMethodBalanceTextView).For(v => v.TextBinding()).To(vm=>vm.FormattedBalance);
			// Inverted visibility: the right spacer is visible when IsCheckoutPage is false and
			// collapsed on the checkout page.
			bindingSet.Bind(PaymentMethodRightSpaceView)
				.For(v => v.VisibilityBinding())
				.To(vm => vm.IsCheckoutPage)
				.WithConversion<InvertedVisibleGoneValueConverter>();

		}
	}
}
