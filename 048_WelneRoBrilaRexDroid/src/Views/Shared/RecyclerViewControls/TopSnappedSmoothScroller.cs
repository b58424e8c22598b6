/*
 * Gives a RecyclerView smooth scrolling that takes its scroll direction from a vector provider
 * passed in when it is built.
 */
using Android.Content;
using Android.Graphics;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.BrilaRex.Droid.Views.Shared.RecyclerViewControls
{
    /// <summary>
    /// Smooth scroller that stops with the target item's top at the list's top.
    /// </summary>
    public class TopSnappedSmoothScroller : LinearSmoothScroller
    {
        private readonly RecyclerView.SmoothScroller.IScrollVectorProvider _scrollVectorProvider;

        public TopSnappedSmoothScroller(Context context, RecyclerView.SmoothScroller.IScrollVectorProvider scrollVectorProvider) : base(context)
        {
            _scrollVectorProvider = scrollVectorProvider;
        }

        /// <summary>
        /// SnapToStart lines up the child's top with the parent's top, instead of scrolling only as
        /// far as needed to make the child visible.
        /// </summary>
        protected override int VerticalSnapPreference => SnapToStart;

        public override PointF ComputeScrollVectorForPosition(int targetPosition)
        {
            // The provider gives the direction toward a target position that is not laid out yet,
            // which the scroller needs before it can find that view.
            return _scrollVectorProvider.ComputeScrollVectorForPosition(targetPosition);
        }
    }
}
