/*
 * An Android ConstraintLayout that fills itself with the scrollable_empty_state layout on
 * construction, whether created from code or inflated from XML with attributes.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;

namespace WelneRo.Framework.Views
{
	public sealed class ScrollableEmptyStateView : ConstraintLayout
	{
		public ScrollableEmptyStateView(Context context) : base(context)
		{
			Initialize();
		}

		public ScrollableEmptyStateView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public ScrollableEmptyStateView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			Initialize();
		}

		private void Initialize()
		{
			// Passing this as the root attaches the inflated views as children of this layout.
			Inflate(Context, Resource.Layout.scrollable_empty_state, this);
		}
	}
}
