/*
 * Builds the rows of the menu category list: it picks a view type for each item view model, then
 * inflates the matching cell layout and wraps it in a view holder. The number returned by
 * OnGetItemViewType is what OnCreateItemViewHolder switches on. Preview cells also get the
 * MenuCategoryViewModel stored as ItemsContext in the constructor, while product and header cells
 * get only their inflated view.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory;

namespace WelneRo.ZalnoRel.Droid.Views.MenuCategory
{
    public class MenuCategoryRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// These codes are returned by OnGetItemViewType and matched in OnCreateItemViewHolder.
        /// Only 1 is checked there, so 2 reaches the product cell through the default branch.
        /// </summary>
        private const int CategoryItemViewType = 1;
        private const int ProductItemViewType = 2;

        public MenuCategoryRecyclerViewAdapter(
            MenuCategoryViewModel itemsContext,
            RecyclerView recyclerView
        )
            : base(recyclerView)
        {
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(
            ViewGroup parent,
            int viewType
        )
        {
            // Inflating against the parent with attachToRoot false gives the cell the parent's
            // layout params but leaves attaching it to the RecyclerView.
            LayoutInflater layoutInflater = LayoutInflater.From(parent.Context);
            switch (viewType)
            {
                case CategoryItemViewType:
                    View categoryPreviewCellView = layoutInflater.Inflate(
                            Resource.Layout.view_recycler_menu_category_preview_cell,
                            parent,
                            false
                        );
                    return new MenuCategoryPreviewCellViewHolder(
                        ItemsContext,
                        categoryPreviewCellView
                    );
                // Any other viewType, including 2 or a value from the base OnGetItemViewType, gets
                // a product cell.
                default:
                    View productCellView = layoutInflater.Inflate(
                            Resource.Layout.view_recycler_menu_category_product_cell,
                            parent,
                            false
                        );
                    return new MenuCategoryProductCellViewHolder(productCellView);
            }
        }

        protected override RecyclerViewObservableViewHolder OnCreateHeaderViewHolder(ViewGroup parent)
        {
            LayoutInflater layoutInflater = LayoutInflater.From(parent.Context);
            View categoryHeaderCellView = layoutInflater.Inflate(
                    Resource.Layout.view_recycler_menu_category_header,
                    parent,
                    false
                );
            return new MenuCategoryHeaderViewHolder(categoryHeaderCellView);
        }

        protected override int OnGetItemViewType(object item)
        {
            switch (item)
            {
                case MenuCategoryPreviewItemViewModel _:
                    return CategoryItemViewType;
                case MenuCategoryProductItemViewModel _:
                    return ProductItemViewType;
                default:
                    // Items that are neither view model fall back to the base type, which
                    // OnCreateItemViewHolder builds as a product cell unless it equals 1.
                    return base.OnGetItemViewType(item);
            }
        }
    }
}
