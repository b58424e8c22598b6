/*
 * Drives the grouped favorites list: section headers plus two kinds of rows, single products and
 * combo bundles. Each item or group is first mapped to a view type by its view model class, and
 * the matching create method then inflates the cell layout for that type. View types it does not
 * recognize are left to the base class and end up as hidden placeholders.
 */
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;


using static Android.Views.ViewGroup;

namespace WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts
{
    public class FavoriteProductsAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        private const int ProductItemViewType = 1;
        private const int HeaderItemViewType = 2;
        /// <summary>
        /// The three codes only need to differ from one another; they link the type checks below to
        /// the switch and if in the create methods.
        /// </summary>
        private const int FavoriteComboBundleItemViewType = 3;

        public FavoriteProductsAdapter(RecyclerView recyclerView)
            : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case ProductItemViewType:
                    return new FavoriteProductItemViewHolder(itemView.Inflate(Resource.Layout.cell_favorite_product_item, parent, false));
                case FavoriteComboBundleItemViewType:
                    return new FavoriteComboBundleItemViewHolder(itemView.Inflate(Resource.Layout.cell_favorite_combo_bundle_item, parent, false));
            }

            // Any other view type gets a zero-size View set to Gone, so the row takes no space
            // rather than failing.
            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context)
            {
                Visibility = ViewStates.Gone
            });
        }

        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context);

            if (viewType == HeaderItemViewType)
                return new FavoriteProductHeaderViewHolder(itemView.Inflate(Resource.Layout.cell_favorite_product_header, parent, false));

            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context)
            {
                Visibility = ViewStates.Gone
            });
        }

        protected override int OnGetItemViewType(object item)
        {
            switch (item)
            {
                case FavoriteProductItemViewModel _:
                    return ProductItemViewType;
                // Example: a FavoriteComboBundleItemViewModel yields 3, which
                // OnCreateItemViewHolder turns into a FavoriteComboBundleItemViewHolder with its
                // own nested product list.
                case FavoriteComboBundleItemViewModel _:
                    return FavoriteComboBundleItemViewType;
            }

            return base.OnGetItemViewType(item);
        }

        protected override int OnGetSectionHeaderViewType(object group)
        {
            // Only FavoriteProductHeaderViewModel groups get the header type 2; any other group
            // goes to the base class and gets a hidden header placeholder.
            if (group is FavoriteProductHeaderViewModel)
                return HeaderItemViewType;

            return base.OnGetSectionHeaderViewType(group);
        }
    }
}
