/*
 * Builds one product row of the order summary by inflating its layout into this LinearLayout and
 * caching five TextViews: name, price, header, description and footer. All constructors call
 * Initialize, so the properties are set however the view is created.
 * OrderConfirmationSummaryProductViewHolder then binds product data to them.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using System;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationSummaryProductView : LinearLayout
    {
        public OrderConfirmationSummaryProductView(Context context)
            : base(context)
        {
            Initialize();
        }

        public OrderConfirmationSummaryProductView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public OrderConfirmationSummaryProductView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        protected OrderConfirmationSummaryProductView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Initialize();
        }

        public TextView NameTextView { get; private set; }

        public TextView PriceTextView { get; private set; }

        public TextView HeaderTextView { get; private set; }

        public TextView DescriptionTextView { get; private set; }

        public TextView FooterTextView { get; private set; }

        /// <summary>
        /// Inflating with this as the root attaches the layout to this view and returns it, so each
        /// FindViewById searches only this row. An id missing from the layout leaves its property
        /// null.
        /// </summary>
        private void Initialize()
        {
            var view = Inflate(Context, Resource.Layout.order_confirmation_summary_product, this);

            NameTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_product_name_textview);
            PriceTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_product_price_textview);
            HeaderTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_product_header_textview);
            DescriptionTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_product_description_textview);
            FooterTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_product_footer_textview);
        }
    }
}
