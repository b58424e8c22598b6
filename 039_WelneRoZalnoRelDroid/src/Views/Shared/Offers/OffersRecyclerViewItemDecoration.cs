/*
 * Adds spacing below vertical offer items. Items at position 2 and later get a bottom offset of
 * margin_offer_available_synced_item_bottom, while positions 0 and 1 get none.
 */
using Android.Content;
using Android.Graphics;
using AndroidX.RecyclerView.Widget;
using WelneRo.ZalnoRel.Droid;
using View = Android.Views.View;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Offers
{
    public class OffersRecyclerViewItemDecoration : RecyclerView.ItemDecoration
    {
        private readonly Context _context;

        public OffersRecyclerViewItemDecoration(Context context)
        {
            _context = context;
        }

        public override void GetItemOffsets(Rect outRect, int itemPosition, RecyclerView parent)
        {
            base.GetItemOffsets(outRect, itemPosition, parent);

            if (itemPosition > 1)
            {
                // Read from resources on every call rather than stored once.
                var spanSize = _context.Resources.GetDimensionPixelSize(Resource.Dimension.margin_offer_available_synced_item_bottom);
                outRect.Bottom = spanSize;
            }
        }
    }
}
