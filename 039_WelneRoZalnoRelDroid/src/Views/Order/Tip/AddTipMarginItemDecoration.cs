/*
 * Adds right-hand spacing to the horizontal tip list, but only for adapter positions 2 up to
 * itemCount - 4. For example, with 8 items, positions 2, 3 and 4 get spacing_small2 and the others
 * get 0.
 */
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;

namespace WelneRo.ZalnoRel.Droid.Views.Order.Tip
{
    public class AddTipMarginItemDecoration : RecyclerView.ItemDecoration
    {
        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            // A view that is no longer bound to the adapter reports -1 here, which falls into the
            // zero-offset branch.
            var position = parent.GetChildAdapterPosition(view);
            var itemCount = parent.GetAdapter().ItemCount;

            if (position >= 2 && position < itemCount - 3)
            {
                outRect.Right = (int)view.Resources.NotNull(nameof(GetItemOffsets)).GetDimension(Resource.Dimension.spacing_small2);
            }
            else
            {
                outRect.Right = 0;
            }
        }
    }
}
