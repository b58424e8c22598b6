using Android.Content;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Droid.Views.Shared.RecyclerViewControls;

namespace WelneRo.BrilaRex.Droid.Views.Shared.Collections
{
    /// <summary>
    /// Linear layout manager for a sectioned list (a header row, then the section's items, no
    /// footers) that scrolls a section's header to the top.
    /// </summary>
    public class CustomPlainLinearLayoutManager : LinearLayoutManager
    {
        public CustomPlainLinearLayoutManager(Context context, int orientation, bool reverseLayout)
            : base(context, orientation, reverseLayout)
        {
        }

        public void SmoothScrollToSection(RecyclerView recyclerView, int section)
        {
            var adapter = (RecyclerViewObservableGroupedAdapter)recyclerView.GetAdapter();
            var position = 0;

            // Each earlier section takes its header row plus its items.
            for (var i = 0; i < section; i++)
            {
                position += adapter.GetSectionItemsCount(i) + 1;
            }

            SmoothScrollToPosition(recyclerView, null, position);
        }

        public override void SmoothScrollToPosition(RecyclerView recyclerView, RecyclerView.State state, int position)
        {
            var smoothScroller = new TopSnappedSmoothScroller(recyclerView.Context, this) { TargetPosition = position };
            StartSmoothScroll(smoothScroller);
        }
    }
}
