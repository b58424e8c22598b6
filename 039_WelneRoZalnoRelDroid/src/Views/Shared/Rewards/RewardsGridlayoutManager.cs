/*
 * A GridLayoutManager that forces each item's width to half of the display width left after
 * padding and the column gap, whatever the span count.
 */
using Android.Content;
using Android.Util;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Rewards
{
    public class RewardsGridlayoutManager : GridLayoutManager
    {
        private Context _context;

        public RewardsGridlayoutManager(Context context, int spanCount) : base(context, spanCount)
        {
            _context = context;
        }

        public RewardsGridlayoutManager
            (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            _context = context;
        }

        public RewardsGridlayoutManager(Context context, int spanCount, int orientation, bool reverseLayout) :
            base(context, spanCount, orientation, reverseLayout)
        {
            _context = context;
        }

        /// <summary>
        /// The runtime-wrapping constructor leaves _context unassigned.
        /// </summary>
        protected RewardsGridlayoutManager(nint javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Overridden to resize rather than check: it rewrites lp.Width on each call and always
        /// returns true, so every params object is accepted.
        /// </summary>
        public override bool CheckLayoutParams(RecyclerView.LayoutParams lp)
        {
            var horizontalPadding =
                _context.Resources.GetDimensionPixelSize(Resource.Dimension.reward_container_padding);
            var horizontalMargin =
                _context.Resources.GetDimensionPixelSize(Resource.Dimension.reward_item_layout_left_margin);

            // Uses the display width, not the RecyclerView's. For example, a 1080 px display with
            // padding 32 and margin 24 gives (1080 - 64 - 24) / 2 = 496, and integer division
            // drops any half pixel.
            lp.Width = (_context.Resources.DisplayMetrics.WidthPixels -  2 * horizontalPadding - horizontalMargin)/2;
            return true;
        }
    }
}
