/*
 * Adapter for the featured products list. It keeps the context given to it as ItemsContext so
 * holders can reach its commands. Every row is built from the FavoriteProductsListItem layout as a
 * FeaturedProductItemViewHolder.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.FeaturedProducts;

namespace WelneRo.ZalnoRel.Droid.Views.Favorites.FeaturedProducts
{
    public class FeaturedProductsRecyclerAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public FeaturedProductsRecyclerAdapter(object itemsContext, RecyclerView itemView)
            : base(itemView)
        {
            ItemsContext = itemsContext;
        }

        /// <summary>
        /// viewType is ignored, so every row uses the same layout and holder. The row is inflated
        /// with attachToRoot false because RecyclerView attaches it to the parent itself.
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.FavoriteProductsListItem, parent, false);
            return new FeaturedProductItemViewHolder(itemView);
        }
    }
}
