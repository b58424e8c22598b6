/*
 * Adds the same offset on all four sides of each item, given either as a pixel value or as a
 * dimension resource resolved to pixels.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Decorations
{
    public class ItemSpacingDecoration : RecyclerView.ItemDecoration
    {
        private int _itemOffset;

        public ItemSpacingDecoration(int itemOffset)
        {
            _itemOffset = itemOffset;
        }

        public ItemSpacingDecoration(Context context, int itemOffsetId) : 
            this (context.Resources.GetDimensionPixelSize(itemOffsetId))
        {
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);
            // Views whose runtime type is exactly View get no offset, but any subclass does.
            // Because both neighbours add the offset, adjacent items end up twice _itemOffset
            // apart.
            if (view.GetType() != typeof(View))
            {
                outRect.Set(_itemOffset, _itemOffset, _itemOffset, _itemOffset);
            }
        }
    }
}
