/*
 * Inflates the order_total_item layout into this constraint layout from every constructor, so the
 * child views the row holder looks up by id exist once construction returns.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;

namespace WelneRo.Framework.Ordering.Legacy.OrderTotal.Views
{
    public sealed class OrderTotalItemView : ConstraintLayout
    {
        public OrderTotalItemView(Context context) : base(context)
        {
            Initialize();
        }

        public OrderTotalItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public OrderTotalItemView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Passing this as the root attaches the inflated children directly to this view.
            Inflate(Context, Resource.Layout.order_total_item, this);
        }
    }
}
