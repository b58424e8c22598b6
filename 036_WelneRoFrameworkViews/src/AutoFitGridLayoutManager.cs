/*
 * Grid layout manager that sets its span count from the available space divided by a fixed column
 * width read from a dimension resource. The width is checked at construction. The span count is
 * worked out on the first layout pass, once the RecyclerView has a size. It is then passed to the
 * span size lookup when that lookup implements IAutoFitSpanSizeLookup, so full-row items use the
 * same count.
 */
using Android.Content;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using System;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Based on:
    /// https://stackoverflow.com/a/26666143
    /// </summary>
    public sealed class AutoFitGridLayoutManager : GridLayoutManager
    {
        private int _columnWidth;
        /// <summary>
        /// Starts true so the first OnLayoutChildren computes the span count. The shown code only
        /// ever clears it.
        /// </summary>
        private bool _isSpanCountInvalidated = true;

        public AutoFitGridLayoutManager(Context context, int columnWidthResourceId) : base(context, spanCount: 1)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            SetColumnWidth(context, columnWidthResourceId);
        }

        public AutoFitGridLayoutManager(
            Context context, int columnWidthResourceId, int orientation, bool reverseLayout) :
            base(context, spanCount: 1, orientation, reverseLayout)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            SetColumnWidth(context, columnWidthResourceId);
        }

        private void SetColumnWidth(Context context, int columnWidthResourceId)
        {
            _columnWidth = context.Resources.NotNull().GetDimensionPixelSize(columnWidthResourceId);
            if (_columnWidth < 1)
            {
                throw new ArgumentException("Column width should be greater than 0px.", nameof(columnWidthResourceId));
            }
        }

        public override void OnLayoutChildren(RecyclerView.Recycler recycler, RecyclerView.State state)
        {
            if (_isSpanCountInvalidated)
            {
                // Vertical grids fit columns across the width and horizontal grids fit them across
                // the height, both less padding.
                int elementSize = Orientation == LinearLayoutManager.Vertical ?
                    Width - PaddingStart - PaddingEnd :
                    Height - PaddingTop - PaddingBottom;

                // For example, 1048px available / 300px column = 3 spans, by integer division. A
                // size below one column, such as 0, still gives 1.
                SpanCount = Math.Max(elementSize / _columnWidth, 1);

                (GetSpanSizeLookup() as IAutoFitSpanSizeLookup)?.SetSpanCount(SpanCount);

                _isSpanCountInvalidated = false;
            }

            base.OnLayoutChildren(recycler, state);
        }
    }
}
