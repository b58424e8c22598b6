/*
 * Adds half-spacing offsets around the cells of a two-column grid so that neighbouring cells end
 * up one full spacing apart. Empty-view holders get no offset.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Decorations
{
    public class GridRecyclerItemDecoration : RecyclerView.ItemDecoration
    {
        private readonly Context _context;
        private readonly int _verticalSpacing;
        private readonly int _horizontalSpacing;

        public GridRecyclerItemDecoration(Context context, int verticalSpacing = 0, int horizontalSpacing = 0)
        {
            _context = context;
            _verticalSpacing = verticalSpacing;
            _horizontalSpacing = horizontalSpacing;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);
            var viewHolder = parent.GetChildViewHolder(view);
            var position = parent.GetChildAdapterPosition(view);
            // remove the header and the full width items
            var unitPosition = 2;
            var stockCount = 2;
            if (!(viewHolder is RecyclerViewObservableEmptyViewHolder))
            {
                var viewPosition = position - unitPosition;
                var notStockPosition = parent.GetAdapter().ItemCount - unitPosition - stockCount;
                // Counts rows among the items left after skipping two leading and two trailing
                // positions, rounding up. For example, ItemCount 10 gives notStockPosition 6 and
                // halfCount 3, and ItemCount 9 gives 5 and 3.
                var halfCount = notStockPosition / 2 + notStockPosition % 2;
                var pairIndex = viewPosition / 2;

                // Even positions form the left column and get right padding, while odd positions
                // form the right column and get left padding. With spacing 16 each side gets 8, so
                // the gap between columns is 16.
                if (position % 2 == 0)
                {
                    outRect.Right = _horizontalSpacing / 2;
                }
                else
                {
                    outRect.Left = _horizontalSpacing / 2;
                }

                // Every row but the last gets a bottom offset and every row but the first gets a
                // top offset. With halfCount 3, position 2 (pairIndex 0) gets only a bottom offset
                // and position 7 (pairIndex 2) gets only a top offset.
                if (pairIndex < halfCount - 1)
                {
                    outRect.Bottom = _verticalSpacing / 2;
                }

                if (pairIndex > 0)
                {
                    outRect.Top = _verticalSpacing / 2;
                }
            }
        }
    }
}
