/*
 * Builds the order-summary block as a LinearLayout by inflating one layout resource into itself
 * and caching fourteen child TextViews. They form seven header and value pairs: subtotal,
 * discount, delivery fee, taxes and fees, tip, gift card and total. Every constructor runs the
 * same Initialize step, so the child properties are filled however the view is created. The
 * properties are only read by outside code, such as OrderConfirmationSummaryItemViewHolder, which
 * binds model text and visibility to them.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using System;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationSummaryItemView : LinearLayout
    {
        /// <summary>
        /// Each of the four constructors chains to the matching LinearLayout base constructor and
        /// then calls Initialize. The inflated children therefore exist before any property is
        /// read, whether the view is built in code or from XML attributes.
        /// </summary>
        public OrderConfirmationSummaryItemView(Context context)
            : base(context)
        {
            Initialize();
        }

        public OrderConfirmationSummaryItemView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public OrderConfirmationSummaryItemView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        protected OrderConfirmationSummaryItemView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Initialize();
        }

        /// <summary>
        /// Setters are private, so only Initialize assigns these properties, once per construction.
        /// Other code reads them to set text or visibility.
        /// </summary>
        public TextView SubtotalHeaderTextView { get; private set; }

        public TextView SubtotalValueTextView { get; private set; }

        public TextView DiscountHeaderTextView { get; private set; }

        public TextView DiscountValueTextView { get; private set; }

        public TextView DeliveryFeeHeaderTextView { get; private set; }

        public TextView DeliveryFeeValueTextView { get; private set; }

        public TextView TotalTaxesAndFeesHeaderTextView { get; private set; }

        public TextView TotalTaxesAndFeesValueTextView { get; private set; }

        public TextView TipHeaderTextView { get; private set; }

        public TextView TipValueTextView { get; private set; }

        public TextView GiftCardHeaderTextView { get; private set; }

        public TextView GiftCardValueTextView { get; private set; }

        public TextView TotalHeaderTextView { get; private set; }

        public TextView TotalValueTextView { get; private set; }

        /// <summary>
        /// Uses Context and attaches children to this view, so it can only run after the base
        /// constructor has finished, which is why each constructor calls it last.
        /// </summary>
        private void Initialize()
        {
            // Passing this as the root attaches the inflated layout as children of this
            // LinearLayout and returns that same root. The lookups below therefore search this
            // view's own tree and no other.
            var view = Inflate(Context, Resource.Layout.order_confirmation_summary_item, this);

            // FindViewById returns null when an id is absent from the inflated layout. A layout
            // that drops one of these ids leaves the matching property null for every caller.
            SubtotalHeaderTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_item_subtotal_header_textview);
            SubtotalValueTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_item_subtotal_value_textview);

            DiscountHeaderTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_item_discount_header_textview);
            DiscountValueTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_item_discount_value_textview);

            DeliveryFeeHeaderTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_item_delivery_fee_header_textview);
            DeliveryFeeValueTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_item_delivery_fee_value_textview);

            TotalTaxesAndFeesHeaderTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_item_total_taxes_fees_header_textview);
            TotalTaxesAndFeesValueTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_item_total_taxes_fees_value_textview);

            TipHeaderTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_item_tip_header_textview);
            TipValueTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_item_tip_value_textview);

            GiftCardHeaderTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_item_gift_card_header_textview);
            GiftCardValueTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_item_gift_card_value_textview);

            TotalHeaderTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_item_total_header_textview);
            TotalValueTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_item_total_value_textview);
        }
    }
}
