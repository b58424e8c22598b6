/*
 * Renders quick customization modifiers as a grouped list: group cells act as section headers and
 * each modifier becomes an item cell. OnGetItemViewType turns each item into a view-type id, and
 * OnCreateItemViewHolder switches on the same ids to choose a layout and holder, so both methods
 * must use the same constants. An included modifier gets its own layout, any other modifier the
 * plain one, and an unrecognised view type gets an invisible placeholder.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.QuickCustomization;

namespace WelneRo.BrilaRex.Droid.Views.ProductDetails.Customization
{
    public class ProductDetailsQuickCustomizationAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        /// <summary>
        /// View-type ids shared by OnGetItemViewType and OnCreateItemViewHolder; changing one
        /// without the other would send items to the fallback placeholder.
        /// </summary>
        private const int IncludedQuickModifierId = 1;

        private const int PlainQuickModifierId = 2;

        public ProductDetailsQuickCustomizationAdapter(RecyclerView itemView) : base(itemView)
        {
        }

        /// <summary>
        /// Every section header uses the same group cell layout, whatever viewType is passed.
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater
                       .From(parent.Context)
                       .Inflate(Resource.Layout.cell_quick_product_customization_group, parent, false);

            return new Views.ProductCustomization.CustomizationQuick.QuickProductCustomizationGroupCellViewHolder(view);
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case IncludedQuickModifierId:
                    var includedView = inflater.Inflate(Resource.Layout.cell_included_quick_product_customization_item, parent, false);

                    return new Views.ProductCustomization.CustomizationQuick.QuickIncludedProductCustomizationItemCellViewHolder(includedView);

                case PlainQuickModifierId:
                    var plainView = inflater.Inflate(Resource.Layout.cell_quick_product_customization_item, parent, false);

                    return new Views.ProductCustomization.CustomizationQuick.QuickProductCustomizationItemCellViewHolder(plainView);
            }

            // Any view type other than the two ids, such as one the base class returns for another
            // kind of item, gets an empty view with Visibility Gone, so that item takes up no
            // space in the list.
            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context)
            {
                Visibility = ViewStates.Gone
            });
        }

        protected override int OnGetItemViewType(object item)
        {
            if (item is QuickProductCustomizationItemViewModel viewModel)
            {
                // For example, a modifier with IsIncluded true maps to 1 and is inflated with the
                // included item layout, while IsIncluded false maps to 2 and gets the plain item
                // layout.
                return viewModel.IsIncluded ? IncludedQuickModifierId : PlainQuickModifierId;
            }

            // Items that are not quick customization item view models keep the base class's view
            // type.
            return base.OnGetItemViewType(item);
        }
    }
}
