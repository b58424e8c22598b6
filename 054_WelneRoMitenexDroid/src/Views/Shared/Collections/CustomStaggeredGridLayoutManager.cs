/*
 * Smooth-scrolls a staggered grid to an item, shifting each requested position by a fixed amount
 * and optionally leaving a vertical gap before the item. The layout manager builds a
 * CustomSmoothScroller, which asks that same manager for the scroll direction and snaps the target
 * view to the start edge plus the offset.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using static AndroidX.RecyclerView.Widget.RecyclerView;
using static AndroidX.RecyclerView.Widget.RecyclerView.SmoothScroller;

namespace WelneRo.Mitenex.Droid.Views.Shared.Collections
{
    public class CustomStaggeredGridLayoutManager : StaggeredGridLayoutManager
    {
        /// <summary>
        /// Added to every requested position before scrolling, so asking for position 5 targets
        /// adapter position 7.
        /// </summary>
        private const int PositionAdjustment = 2;

        private readonly Context _context;

        public CustomStaggeredGridLayoutManager(Context context, int spanCount, int orientation) : base(spanCount, orientation)
        {
        _context = context;
        }

        /// <summary>
        /// Scrolls with no offset, and the context comes from the passed RecyclerView rather than
        /// the stored one.
        /// </summary>
        public override void SmoothScrollToPosition(RecyclerView recyclerView, State state, int position)
        {
            position += PositionAdjustment;
            var smoothScroller = new CustomSmoothScroller(recyclerView.Context, this)
            {
                TargetPosition = position
            };
            StartSmoothScroll(smoothScroller);
        }

        /// <summary>
        /// Uses the context saved in the constructor, so callers need no RecyclerView to hand in.
        /// </summary>
        public void SmoothScrollToPositionWithOffset(int position, int offset)
        {
            position += PositionAdjustment;
            var smoothScroller = new CustomSmoothScroller(_context, this, offset)
            {
                TargetPosition = position
            };
            StartSmoothScroll(smoothScroller);
        }
    }

    public class CustomSmoothScroller : LinearSmoothScroller
    {
        private readonly IScrollVectorProvider _scrollVectorProvider;
        private readonly int _verticalOffset;

        public CustomSmoothScroller(Context context, IScrollVectorProvider scrollVectorProvider, int verticalOffset = 0) : base(context)
        {
            _scrollVectorProvider = scrollVectorProvider;
            _verticalOffset = verticalOffset;
        }

        /// <summary>
        /// Aligns the target's top with the list's start edge rather than whichever edge is
        /// nearest.
        /// </summary>
        protected override int VerticalSnapPreference => SnapToStart;

        public override PointF ComputeScrollVectorForPosition(int targetPosition)
        {
            var scrollVector = _scrollVectorProvider.ComputeScrollVectorForPosition(targetPosition);
            // The direction vector is returned as is; the offset is applied only in
            // CalculateDyToMakeVisible once the target view is laid out.
            return scrollVector;
        }

        public override int CalculateDyToMakeVisible(View view, int snapPreference)
        {
            int dy = base.CalculateDyToMakeVisible(view, snapPreference);
            // With start snapping, a base dy of -300 and an offset of 40 give -260, so the item
            // stops 40 pixels below the start edge instead of flush with it.
            return dy + _verticalOffset;
        }
    }
}
