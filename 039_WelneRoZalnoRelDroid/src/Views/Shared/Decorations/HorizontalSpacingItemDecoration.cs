/*
 * Puts a fixed gap to the left of each item in a horizontal list, so items are separated but the
 * row starts flush. The first content item and empty-view holders get no gap.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Decorations
{
    public class HorizontalSpacingItemDecoration : RecyclerView.ItemDecoration
    {
        private readonly Context _context;
        private readonly int _separatorSize;

        public HorizontalSpacingItemDecoration(Context context, int separatorSize)
        {
            _context = context;
            _separatorSize = separatorSize;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);
            var position = parent.GetChildAdapterPosition(view);
            var layoutManager = parent.GetLayoutManager() as LinearLayoutManager;
            var viewHolder = parent.GetChildViewHolder(view);
            if (!(viewHolder is RecyclerViewObservableEmptyViewHolder))
            {
                // Positions are shifted by two, so position 2 counts as the first item
                // (viewPosition 0) and gets no gap. Position 3 and later get _separatorSize.
                var viewPosition = position-2;

                // A vertical LinearLayoutManager gets no offset at all, so the decoration only
                // acts when the list scrolls horizontally.
                if (layoutManager.Orientation == LinearLayoutManager.Horizontal
                           && viewPosition != 0
                          )
                {
                    outRect.Left = _separatorSize;
                }
            }
        }
    }
}
