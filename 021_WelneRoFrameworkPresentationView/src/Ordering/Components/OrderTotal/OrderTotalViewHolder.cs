/*
 * Shows an order's receipt totals: subtotal, discount, delivery fee, taxes and fees, tip, gift
 * card and total. The constructor finds each text and image view once, and Bind ties them to
 * OrderTotalViewModel properties. Optional rows pair an amount text with a flag that shows or
 * hides both the amount and its label. The taxes-and-fees row and the tips section are child view
 * holders, and they receive their own view models through bindings. IValidatableViewHolder support
 * adds a Key taken from the view model and an ErrorView from an inline message holder that is
 * attached later.
 */
using Android.Views;
using Android.Widget;

using FlexiMvvm;
using FlexiMvvm.Bindings;

using WelneRo.Framework.Ordering.OrderTotal.Views;
using WelneRo.Framework.Presentation.Views.InlineMessage;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips;
using WelneRo.Framework.Views;

using System;

using FlexiValueConverters = FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTotal
{
    public class OrderTotalViewHolder : ViewHolderBase<View, OrderTotalViewModel>, IValidatableViewHolder
    {
        public OrderTotalViewHolder(View view) : base(view)
        {
            SubtotalAmountTextView = view.FindViewById<TextView>(Resource.Id.order_total_receipt_subtotal_amount_textview);
            SubtotalValidationImageView = view.FindViewById<ImageView>(Resource.Id.order_total_receipt_subtotal_validation_image_view);
            DiscountAmountTextView = view.FindViewById<TextView>(Resource.Id.order_total_receipt_discount_amount_textview);
            DiscountTextView = view.FindViewById<TextView>(Resource.Id.order_total_receipt_discount_textview);
            DeliveryFeeAmountTextView = view.FindViewById<TextView>(Resource.Id.order_total_receipt_delivery_fee_amount_textview);
            DeliveryFeeTextView = view.FindViewById<TextView>(Resource.Id.order_total_receipt_delivery_fee_textview);
            // Only this lookup is checked with NotNull before wrapping, because the taxes item is
            // passed straight into its own holder. The tips group lookup has no such check.
            var taxesViewItem = view.FindViewById<OrderTotalItemView>(Resource.Id.order_total_receipt_taxes_fees_item_view)
                                        .NotNull("taxesViewItem");
            TaxesAndFeesViewItemHolder = new OrderTotalItemViewHolder(taxesViewItem);
            TipAmountTextView = view.FindViewById<TextView>(Resource.Id.order_total_receipt_tip_amount_textview);
            TipTextView = view.FindViewById<TextView>(Resource.Id.order_total_receipt_tip_textview);
            var tipsView = view.FindViewById<View>(Resource.Id.order_total_receipt_tips_viewgroup);
            OrderTipsViewHolder = new OrderTipsViewHolder(tipsView);
            GiftCardAmountTextView = view.FindViewById<TextView>(Resource.Id.order_total_receipt_gift_card_amount_textview);
            GiftCardTextView = view.FindViewById<TextView>(Resource.Id.order_total_receipt_gift_card_textview);
            TotalAmountTextView = view.FindViewById<TextView>(Resource.Id.order_total_receipt_total_amount_textview);
        }

        /// <summary>
        /// Stays null until SetupValidationMessageViewHolder is called, because the constructor
        /// does not create it.
        /// </summary>
        public InlineMessageViewHolder ValidationMessageViewHolder { get; private set; }
        public string Key { get; private set; }

        /// <summary>
        /// Reads through ValidationMessageViewHolder, so SetupValidationMessageViewHolder must run
        /// before ErrorView is read, or a NullReferenceException is thrown.
        /// </summary>
        public View ErrorView
        {
            get => ValidationMessageViewHolder.View;
        }

        private TextView SubtotalAmountTextView { get; set; }
        private ImageView SubtotalValidationImageView { get; set; }
        private TextView DiscountAmountTextView { get; set; }
        private TextView DiscountTextView { get; set; }
        private TextView DeliveryFeeAmountTextView { get; set; }
        private TextView DeliveryFeeTextView { get; set; }
        private TextView TipAmountTextView { get; set; }
        private TextView TipTextView { get; set; }
        private TextView GiftCardAmountTextView { get; set; }
        private TextView GiftCardTextView { get; set; }
        private OrderTipsViewHolder OrderTipsViewHolder { get; set; }
        public OrderTotalItemViewHolder TaxesAndFeesViewItemHolder { get; private set; }
        private TextView TotalAmountTextView { get; set; }

        /// <summary>
        /// Copies the view model's Key after the base stores the view model. A null view model sets
        /// Key to null instead of throwing.
        /// </summary>
        public override void SetViewModel(OrderTotalViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            Key = viewModel?.Key;
        }

        /// <summary>
        /// A null view throws at once, so ValidationMessageViewHolder is never set to a holder
        /// without a view. Calling it again replaces the earlier holder.
        /// </summary>
        public void SetupValidationMessageViewHolder(InlineMessageView inlineMessageView)
        {
            if (inlineMessageView is null) { throw new ArgumentNullException(nameof(inlineMessageView)); }
            ValidationMessageViewHolder = new InlineMessageViewHolder(inlineMessageView);
        }

        /// <summary>
        /// Calls the base first so its bindings are kept. The text bindings show the view model's
        /// strings as given, with no formatting done here.
        /// </summary>
        public override void Bind(BindingSet<OrderTotalViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(SubtotalAmountTextView).For(v => v.TextBinding()).To(vm => vm.SubtotalPrice);
            // The subtotal warning icon is driven by ErrorMessage through
            // VisibleInvisibleValueConverter. The other optional rows use
            // VisibleGoneValueConverter on boolean flags.
            bindingSet.Bind(SubtotalValidationImageView).For(v => v.VisibilityBinding()).To(vm => vm.ErrorMessage).WithConversion(new FlexiValueConverters.VisibleInvisibleValueConverter());

            bindingSet.Bind(DiscountAmountTextView).For(v => v.TextBinding()).To(vm => vm.DiscountPrice);
            // The amount and its label are bound to the same HasDiscount flag, so they show or
            // hide together. The delivery fee, tip and gift card rows below follow the same
            // pattern.
            bindingSet.Bind(DiscountAmountTextView).For(v => v.VisibilityBinding()).To(vm => vm.HasDiscount).WithConversion(new FlexiValueConverters.VisibleGoneValueConverter());
            bindingSet.Bind(DiscountTextView).For(v => v.VisibilityBinding()).To(vm => vm.HasDiscount).WithConversion(new FlexiValueConverters.VisibleGoneValueConverter());

            bindingSet.Bind(DeliveryFeeAmountTextView).For(v => v.TextBinding()).To(vm => vm.DeliveryFeeText);
            bindingSet.Bind(DeliveryFeeAmountTextView).For(v => v.VisibilityBinding()).To(vm => vm.HasDeliveryFee).WithConversion(new FlexiValueConverters.VisibleGoneValueConverter());
            bindingSet.Bind(DeliveryFeeTextView).For(v => v.VisibilityBinding()).To(vm => vm.HasDeliveryFee).WithConversion(new FlexiValueConverters.VisibleGoneValueConverter());

            // Passes TaxesAndFeesItemViewModel to the child holder instead of binding its views
            // here, so that row's layout and bindings belong to OrderTotalItemViewHolder.
            bindingSet.Bind(TaxesAndFeesViewItemHolder).For(v => v.SetViewModelBinding()).To(vm => vm.TaxesAndFeesItemViewModel);

            bindingSet.Bind(TipAmountTextView).For(v => v.TextBinding()).To(vm => vm.TipAmount);
            bindingSet.Bind(TipAmountTextView).For(v => v.VisibilityBinding()).To(vm => vm.HasTip).WithConversion(new FlexiValueConverters.VisibleGoneValueConverter());
            bindingSet.Bind(TipTextView).For(v => v.VisibilityBinding()).To(vm => vm.HasTip).WithConversion(new FlexiValueConverters.VisibleGoneValueConverter());

            // Gives the nested tips section its own view model through the child holder. Tip
            // selection is therefore handled by OrderTipsViewHolder, not by this class.
            bindingSet.Bind(OrderTipsViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.TipsViewModel);

            bindingSet.Bind(GiftCardAmountTextView).For(v => v.TextBinding()).To(vm => vm.GiftCardAmount);
            bindingSet.Bind(GiftCardAmountTextView).For(v => v.VisibilityBinding()).To(vm => vm.HasGiftCard).WithConversion(new FlexiValueConverters.VisibleGoneValueConverter());
            bindingSet.Bind(GiftCardTextView).For(v => v.VisibilityBinding()).To(vm => vm.HasGiftCard).WithConversion(new FlexiValueConverters.VisibleGoneValueConverter());

            // The total row has no visibility binding, so it stays in whatever visibility the
            // layout gives it.
            bindingSet.Bind(TotalAmountTextView).For(v => v.TextBinding()).To(vm => vm.TotalPrice);
        }
    }
}
