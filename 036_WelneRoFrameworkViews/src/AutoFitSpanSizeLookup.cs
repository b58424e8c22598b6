/*
 * Span size lookup in which header and section header items stretch across the whole row and every
 * other item fills one cell. The full-row count comes from SetSpanCount, which the layout manager
 * calls; until then it is 1.
 */
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using System;

namespace WelneRo.Framework.Views
{
    public sealed class AutoFitSpanSizeLookup : GridLayoutManager.SpanSizeLookup, IAutoFitSpanSizeLookup
    {
        private readonly RecyclerView.Adapter _adapter;
        private int _spanCount = 1;

        public AutoFitSpanSizeLookup(RecyclerView.Adapter adapter)
        {
            if (adapter == null)
            {
                throw new ArgumentNullException(nameof(adapter));
            }

            _adapter = adapter;
        }

        public void SetSpanCount(int spanCount)
        {
            _spanCount = spanCount;
        }

        public override int GetSpanSize(int position)
        {
            int viewType = _adapter.GetItemViewType(position);
            return viewType.IsHeader() || viewType.IsSectionHeader() ? _spanCount : 1;
        }
    }
}
