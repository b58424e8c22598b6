/*
 * Supplies the rows of the nested list inside a favorite combo bundle: each
 * FavoriteComboBundleProductItemViewModel is mapped to view type 1 and gets a product cell holder,
 * while any other item falls through to the base view type and receives a hidden placeholder.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts
{
    public class FavoriteComboBundleAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        private const int FavoriteComboProductItemViewType = 1;
        
        public FavoriteComboBundleAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == FavoriteComboProductItemViewType)
                return new FavoriteComboBundleProductItemViewHolder(Android.Views.LayoutInflater.From(parent.Context)
                    .Inflate(Resource.Layout.cell_favorite_combo_bundle_product_item, parent, false));

            // Any view type other than 1 gets a zero-size View set to Gone, so an unrecognized
            // item takes no room in the list instead of failing.
            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context)
            {
                Visibility = ViewStates.Gone
            });
        }

        protected override int OnGetItemViewType(object item)
        {
            if (item is FavoriteComboBundleProductItemViewModel)
                return FavoriteComboProductItemViewType;

            return base.OnGetItemViewType(item);
        }
    }
}
