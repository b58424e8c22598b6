/*
 * Grid layout manager that derives its column count from the available space and a fixed column
 * width read from a dimension resource. SetColumnWidth stores the width in pixels and marks it as
 * changed. The next OnLayoutChildren with a known size turns that width into a span count once,
 * then clears the flag. The new count also goes to a PlaneGroupSpanSize lookup, if one was set,
 * together with the current item count.
 */
using System;
using Android.Content;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.AutofitRecyclerView
{
    public class AutofitGridLayoutManager : GridLayoutManager
    {
        #region Fields

        private int _columnWidth;

        private PlaneGroupSpanSize _spanSize;

        /// <summary>
        /// Starts true so that the first layout with a known size computes the span count.
        /// </summary>
        private bool _columnWidthChanged = true;

        #endregion Fields

        #region Constructors

        public AutofitGridLayoutManager(Context context, int widthDimensionId)
            : base(context, 1)
        {
            SetColumnWidth(context, widthDimensionId);
        }

        public AutofitGridLayoutManager(Context context, int widthDimensionId, int orientation, bool reverseLayout)
            : base(context, 1, orientation, reverseLayout)
        {
            SetColumnWidth(context, widthDimensionId);
        }

        #endregion Constructors

        #region Public Methods

        public void SetColumnWidth(Context context, int widthDimensionId)
        {
            int columnWidth = context.Resources.GetDimensionPixelSize(widthDimensionId);

            _columnWidth = columnWidth;
            _columnWidthChanged = true;
        }

        #region Overrides

        public override void SetSpanSizeLookup(SpanSizeLookup spanSizeLookup)
        {
            base.SetSpanSizeLookup(spanSizeLookup);

            // For any other lookup type, `as` gives null, and span count changes then update only
            // this manager.
            _spanSize = spanSizeLookup as PlaneGroupSpanSize;
        }

        public override void OnLayoutChildren(RecyclerView.Recycler recycler, RecyclerView.State state)
        {
            var width = Width;
            var height = Height;

            // Before measurement the width and height are 0, and a zero column width would divide
            // by zero. In both cases the flag stays set, so the next layout pass tries again.
            if (_columnWidthChanged && _columnWidth > 0 && width > 0 && height > 0)
            {
                int totalSpace;

                if (Orientation is Vertical)
                {
                    totalSpace = width - PaddingRight - PaddingLeft;
                }
                else
                {
                    totalSpace = height - PaddingTop - PaddingBottom;
                }

                // Example: width 1080 with 24 px padding on each side leaves 1032; 1032 / 300 = 3
                // columns. Max keeps one column when a column is wider than the space.
                int spanCount = Math.Max(1, totalSpace / _columnWidth);

                SetSpanCount(spanCount);

                // Once the flag is cleared, later size changes keep the same span count until
                // SetColumnWidth is called again.
                _columnWidthChanged = false;
            }

            base.OnLayoutChildren(recycler, state);
        }

        #endregion Overrides

        #endregion Public Methods

        #region Private Methods

        private void SetSpanCount(int spanCount)
        {
            SpanCount = spanCount;
            _spanSize?.SetSpanCount(spanCount);
            _spanSize?.SetItemCount(ItemCount);
        }

        #endregion Private Methods
    }
}
