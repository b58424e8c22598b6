/*
 * A ConstraintLayout whose three constructors each inflate the empty_state layout into itself, so
 * code and XML inflation give the same children.
 */
using Android.Content;
using Android.Util;
using Android.Views;

namespace WelneRo.Framework.Views
{
    public sealed class EmptyStateView : AndroidX.ConstraintLayout.Widget.ConstraintLayout
    {

        public EmptyStateView(Context context) : base(context)
        {
            Initialize();
        }

        public EmptyStateView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        public EmptyStateView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Passing this as the root attaches the inflated views as direct children of this
            // layout.
            Inflate(Context, Resource.Layout.empty_state, this);
        }
    }
}
