/*
 * Creates favorite product row holders from the item_favorite_product layout. The context object
 * is stored as ItemsContext, which the holders use to reach the list-level commands.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.ZalnoRel.Droid.Views.Favorites.FavoriteProducts
{
    public class FavoriteProductsRecyclerAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public FavoriteProductsRecyclerAdapter(object itemsContext, RecyclerView itemView) : base(itemView)
        {
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // Passing false for attachToRoot leaves adding the view to RecyclerView while still
            // applying the parent's layout params.
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_favorite_product, parent, false);
            return new FavoriteProductItemViewHolder(view);
        }
    }
}
