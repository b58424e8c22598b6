/*
 * Custom ConstraintLayout that inflates the order total item layout into itself from each of its
 * three constructors, so it is filled whether created in code or from XML.
 */
namespace WelneRo.Framework.Ordering.OrderTotal.Views
{
    using Android.Content;
    using Android.Util;
    using Android.Views;
    using AndroidX.ConstraintLayout.Widget;

    public sealed class OrderTotalItemView : ConstraintLayout
    {
        public OrderTotalItemView(Context context)
            : base(context)
        {
            Initialize();
        }

        public OrderTotalItemView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public OrderTotalItemView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Passing this as the root attaches the inflated views as children of this view.
            View.Inflate(Context, Resource.Layout.order_total_item, this);
        }
    }
}
