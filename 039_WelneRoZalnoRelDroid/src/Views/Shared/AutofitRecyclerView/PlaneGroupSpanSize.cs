/*
 * Span lookup that gives the first two positions, and the position one past ItemCount, the full
 * SpanCount width, and gives every other position one column. AutofitGridLayoutManager supplies
 * SpanCount and ItemCount through the setters.
 */
using AndroidX.RecyclerView.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.AutofitRecyclerView
{
    public class PlaneGroupSpanSize : GridLayoutManager.SpanSizeLookup
    {
        #region Fields

        public int SpanCount { get; private set; }

        public int ItemCount { get; private set; }

        #endregion Fields

        #region Public Methods

        public void SetSpanCount(int spanCount)
        {
            SpanCount = spanCount;
        }

        public void SetItemCount(int itemCount)
        {
            ItemCount = itemCount;
        }

        public override int GetSpanSize(int position)
        {
            const int menuFeaturesItemsCount = 1;
            const int activationInstructionsItemCount = 1;
            var headerItemsCount = menuFeaturesItemsCount + activationInstructionsItemCount;

            // Example: with SpanCount 3 and ItemCount 10, positions 0 and 1 span 3 columns,
            // position 5 spans 1, and position 11 spans 3.
            if (position >= headerItemsCount && position - 1 != ItemCount) return 1;

            return SpanCount;
        }

        #endregion Public Methods
    }
}
