/*
 * A span lookup where positions 0 and 1 and position ItemCount + 1 fill a whole row, and every
 * other position takes one column. For example, with ItemCount 5, positions 0, 1 and 6 span the
 * full row.
 */
using AndroidX.RecyclerView.Widget;

namespace WelneRo.BrilaRex.Droid.Views.Shared.RecyclerViewControls
{
    public class PlainGroupSpanSize : GridLayoutManager.SpanSizeLookup, ICustomSpanSizeLookup
    {
        public int SpanCount { get; private set; }
        public int ItemCount { get; private set; }

        public void SetSpanCount(int spanCount) => SpanCount = spanCount;
        public void SetItemCount(int itemCount) => ItemCount = itemCount;

        public override int GetSpanSize(int position)
        {
            var isFooter = position >= 2 && position - 1 != ItemCount;
            return isFooter ? 1 : SpanCount;
        }
    }
}
