/*
 * A grid layout manager that works out its column count from a preferred column width.
 * SetColumnWidth stores that width in pixels and marks a recount as needed. On the next
 * OnLayoutChildren, if that mark is set or the width has changed, the span count is recomputed
 * from the available space. The new count is then pushed to the manager and to any
 * ICustomSpanSizeLookup given through SetSpanSizeLookup. Smooth scrolling uses a
 * TopSnappedSmoothScroller.
 */
using System;
using Android.Content;
using Android.Util;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Droid.Views.Shared.Collections;

namespace WelneRo.BrilaRex.Droid.Views.Shared.RecyclerViewControls
{
    public class AutofitGridLayoutManager : GridLayoutManager
    {
        /// <summary>
        /// Current span size lookup.
        /// </summary>
        private ICustomSpanSizeLookup _spanSize;

        /// <summary>
        /// Weather or not column width has been set or changed.
        /// </summary>
        private bool _columnWidthChanged = true;
        /// <summary>
        /// This is the manager width at the last span recount; a different Width on a later layout
        /// pass triggers a new count.
        /// </summary>
        private int _currentWidth;

        /// <summary>
        /// The width of a column in the grid.
        /// </summary>
        private int _columnWidth;

        public AutofitGridLayoutManager(Context context, int widthDimensionId) : base(context, 1)
        {
            //widthDimensionId - resource id of your preferred columns width
            SetColumnWidth(context, widthDimensionId);
        }

        public AutofitGridLayoutManager(Context context, int widthDimensionId, int orientation, bool reverseLayout) : base(context, 1, orientation, reverseLayout)
        {
            //widthDimensionId - resource id of your preferred columns width
            SetColumnWidth(context, widthDimensionId);
        }

        public void SetColumnWidth(Context context, int widthDimensionId)
        {
            var width = context.Resources.GetDimensionPixelSize(widthDimensionId);
            _columnWidth = width;
            _columnWidthChanged = true;
        }

        public override void SetSpanSizeLookup(SpanSizeLookup spanSizeLookup)
        {
            base.SetSpanSizeLookup(spanSizeLookup);
            _spanSize = spanSizeLookup as ICustomSpanSizeLookup;
        }

        public override void OnLayoutChildren(RecyclerView.Recycler recycler, RecyclerView.State state)
        {
            var width = Width;
            var height = Height;

            // The recount is skipped until the column width is positive and the manager has a
            // nonzero size, so the count never divides by zero or measures an empty area.
            if ((_columnWidthChanged || _currentWidth != Width) && _columnWidth > 0 && width > 0 && height > 0)
            {
                int totalSpace;
                if (Orientation == Vertical)
                {
                    totalSpace = width - PaddingRight - PaddingLeft;
                }
                else
                {
                    totalSpace = height - PaddingTop - PaddingBottom;
                }

                // Example: 1080 px wide with 24 px padding on each side and 300 px columns gives
                // 1032 / 300 = 3 spans. Space narrower than one column still gets 1 span.
                var spanCount = Math.Max(1, totalSpace / _columnWidth);
                SetSpanCount(spanCount);

                _columnWidthChanged = false;
                _currentWidth = Width;
            }
            base.OnLayoutChildren(recycler, state);
        }

        private void SetSpanCount(int spanCount)
        {
            SpanCount = spanCount;
            // The lookup also receives the current ItemCount. Both calls do nothing when no
            // ICustomSpanSizeLookup was set.
            _spanSize?.SetSpanCount(spanCount);
            _spanSize?.SetItemCount(ItemCount);
        }

        public override void SmoothScrollToPosition(RecyclerView recyclerView, RecyclerView.State state, int position)
        {
            RecyclerView.SmoothScroller smoothScroller = new TopSnappedSmoothScroller(recyclerView.Context, this) { TargetPosition = position };
            StartSmoothScroll(smoothScroller);
        }
    }
}
