/*
 * A span lookup that asks the adapter for the view type at each position. Item types take one
 * column and every other type takes the full SpanCount, which stays 0 until SetSpanCount is
 * called.
 */
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;

namespace WelneRo.BrilaRex.Droid.Views.Shared.RecyclerViewControls
{
    public class PlainSpanSize : GridLayoutManager.SpanSizeLookup, ICustomSpanSizeLookup
    {
        private readonly RecyclerView.Adapter _adapter;

        public PlainSpanSize(RecyclerView.Adapter adapter)
        {
            _adapter = adapter;
            // This turns off caching of span indices, so each lookup reflects the adapter's
            // current view types.
            SpanIndexCacheEnabled = false;
        }

        public int SpanCount { get; private set; }
        public int ItemCount { get; private set; }

        public void SetSpanCount(int spanCount) => SpanCount = spanCount;
        public void SetItemCount(int itemCount) => ItemCount = itemCount;

        public override int GetSpanSize(int position)
        {
            var viewType = _adapter.GetItemViewType(position);
            var spanSize = SpanCount;
            if (ViewType.IsItem(viewType))
            {
                spanSize = 1;
            }
            else
            {
                spanSize = SpanCount;
            }

            return spanSize;
        }
    }
}
