/*
 * Provides the order-summary card, a ContainerCardView that inflates its layout into itself. It
 * exposes the title TextView and the RecyclerView that holds the summary entries. Every
 * constructor calls Initialize, so both properties are set before outside code reads them.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using WelneRo.Framework.Presentation.Views;
using System;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationSummaryView : ContainerCardView
    {
        public OrderConfirmationSummaryView(Context context)
            : base(context)
        {
            Initialize();
        }

        public OrderConfirmationSummaryView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public OrderConfirmationSummaryView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        protected OrderConfirmationSummaryView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Initialize();
        }

        public TextView OrderSummaryTitleTextView { get; private set; }

        /// <summary>
        /// No adapter or layout manager is set in this class, so the RecyclerView shows no items
        /// until other code attaches both.
        /// </summary>
        public RecyclerView SummaryItemsRecyclerView { get; private set; }

        private void Initialize()
        {
            // Using this as the root attaches the layout under the card and returns it, so the two
            // lookups stay inside this view.
            var view = Inflate(Context, Resource.Layout.order_confirmation_summary, this);

            OrderSummaryTitleTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_title_textview);
            SummaryItemsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.order_confirmation_summary_recyclerview);
        }
    }
}
