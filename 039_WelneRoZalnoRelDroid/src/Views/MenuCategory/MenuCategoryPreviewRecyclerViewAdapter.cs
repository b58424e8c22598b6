/*
 * Supplies the rows of a menu category preview list: every row, whatever its viewType, is inflated
 * from MenuCategoryProductCell and wrapped in a MenuCategoryPreviewProductCellViewHolder.
 */
using Android.Views;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.ZalnoRel.Droid.Views.MenuCategory
{
    public class MenuCategoryPreviewRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public MenuCategoryPreviewRecyclerViewAdapter(object itemsContext, AndroidX.RecyclerView.Widget.RecyclerView recyclerView) : base(recyclerView)
        {
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater
                .From(parent.Context)
                .Inflate(Resource.Layout.MenuCategoryProductCell, parent, false);

            return new MenuCategoryPreviewProductCellViewHolder(itemView);
        }
    }
}
