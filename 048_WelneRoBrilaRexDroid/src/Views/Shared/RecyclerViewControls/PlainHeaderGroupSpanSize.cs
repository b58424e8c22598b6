/*
 * A span lookup for a grid of grouped items. Header and section-header view types, read from the
 * adapter, take the full row. Positions judged to be last before the next header get a wider span,
 * and every other position takes one column. The adapter is queried on each call, so results
 * follow its current view types.
 */
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;

namespace WelneRo.BrilaRex.Droid.Views.Shared.RecyclerViewControls
{
    public class PlainHeaderGroupSpanSize : GridLayoutManager.SpanSizeLookup, ICustomSpanSizeLookup
    {
        private readonly RecyclerView.Adapter _adapter;

        public PlainHeaderGroupSpanSize(RecyclerView.Adapter adapter)
        {
            _adapter = adapter;
        }

        public int SpanCount { get; private set; }
        public int ItemCount { get; private set; }

        public void SetSpanCount(int spanCount) => SpanCount = spanCount;
        public void SetItemCount(int itemCount) => ItemCount = itemCount;

        public override int GetSpanSize(int position)
        {
            if (IsHeader(position))
            {
                return SpanCount;
            }

            if (IsLastBeforeNextHeader(position))
            {
                var countInCategory = GetNumberOfItemsBeforePositionInCategory(position);
                // SetSpanCount must have been called with a positive count first, or this modulo
                // divides by zero.
                var remainder = countInCategory % SpanCount;
                // This stretches the last cell over the columns left in its row. For example, with
                // SpanCount 3 and 4 earlier items, remainder 1 leaves 3 - 2 = 1 column, so the
                // span is 2. With 3 earlier items the span is 3, a full row.
                var needToFill = SpanCount - (remainder + 1);

                return 1 + needToFill;
            }

            return 1;
        }

        private bool IsHeader(int position)
        {
            var viewType = _adapter.GetItemViewType(position);
            return ViewType.IsHeader(viewType) || ViewType.IsSectionHeader(viewType);
        }

        private int GetNextHeaderId(int position)
        {
            for (var i = position; i < _adapter.ItemCount; i++)
            {
                if (IsHeader(position))
                {
                    return i;
                }
            }

            return -1;
        }

        private int GetNumberOfItemsBeforePositionInCategory(int position)
        {
            var id = GetNextHeaderId(position);
            for (var i = 1; i < position; i++)
            {
                if (GetNextHeaderId(position - i) != id)
                {
                    return i - 1;
                }
            }

            return position;
        }

        private bool IsLastBeforeNextHeader(int position)
        {
            var headerId = GetNextHeaderId(position);
            var nextHeaderId = -1;

            // The bounds check keeps the adapter from being asked about a position past the end.
            // For the last position, nextHeaderId stays -1.
            if (position + 1 >= 0 && position + 1 < _adapter.ItemCount)
            {
                nextHeaderId = GetNextHeaderId(position + 1);
            }

            return headerId != nextHeaderId;
        }
    }
}
