/*
 * Picks a cell layout for each item by checking whether it is a category with subcategories. Such
 * categories get a category cell, which nests another adapter of this kind. Categories without
 * subcategories get a container cell. OnGetItemViewType and OnCreateItemViewHolder must agree on
 * the two view-type constants. Both holders receive ItemsContext.
 */
using Android.Runtime;
using Android.Views;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.Boosts;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.Boosts
{
    public class BoostCategoriesRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// These values are the only link between OnGetItemViewType and OnCreateItemViewHolder, so
        /// changing one side alone breaks cell creation.
        /// </summary>
        private const int BoostCategoryItemViewType = 1;
        private const int BoostContainerItemViewType = 2;

        public BoostCategoriesRecyclerViewAdapter(object itemsContext, RecyclerView recyclerView) : base(recyclerView)
        {
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var layoutInflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case BoostCategoryItemViewType:
                    var boostCategoryItemView = layoutInflater.Inflate(Resource.Layout.boost_library_category_cellview, parent, false);
                    return new BoostCategoriesCellViewHolder(ItemsContext, boostCategoryItemView);
                case BoostContainerItemViewType:
                    var boostContainerItemView = layoutInflater.Inflate(Resource.Layout.boost_library_container_cellview, parent, false);
                    return new BoostContainerCellViewHolder(ItemsContext, boostContainerItemView);
                default:
                    // Any view type other than the two constants produces no holder here.
                    return null;
            }
        }

        protected override int OnGetItemViewType(object item)
        {
            // For example, an item with HasSubcategories true maps to 1 and the category layout,
            // while false maps to 2 and the container layout.
            var productAdditionCategoryItemViewModel = item as ProductAdditionCategoryItemViewModel;
            if (productAdditionCategoryItemViewModel != null)
            {
                if (productAdditionCategoryItemViewModel.HasSubcategories)
                {
                    return BoostCategoryItemViewType;
                }
                else
                {
                    return BoostContainerItemViewType;
                }
            }
            else
            {
                // Items that are not ProductAdditionCategoryItemViewModel map to 0. No case
                // handles 0, so OnCreateItemViewHolder falls to its default.
                return 0;
            }
        }
    }
}
