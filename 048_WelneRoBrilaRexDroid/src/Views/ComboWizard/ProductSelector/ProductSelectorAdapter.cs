/*
 * Builds the grouped product selector list by mapping each row's view model to a view type and
 * creating a holder for that type. OnGetItemViewType and OnGetSectionHeaderViewType pick the type.
 * OnCreateItemViewHolder and OnCreateSectionHeaderViewHolder inflate the matching layout and wrap
 * it in the holders from this folder. Any type without a case becomes an empty holder over a
 * hidden view.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.EmptySectionHeader;

namespace WelneRo.BrilaRex.Droid.Views.ComboWizard.ProductSelector
{
    public class ProductSelectorAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        /// <summary>
        /// The four ids are distinct. Each is returned by one of the type-mapping methods below and
        /// matched by a case in one of the create methods.
        /// </summary>
        private const int ProductItemViewType = 1;
        private const int ProductCategorySectionHeaderViewType = 2;
        private const int ProductGroupSectionHeaderViewType = 3;
        private const int EmptySectionHeaderViewType = 4;

        public ProductSelectorAdapter(RecyclerView itemView)
            : base(itemView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case ProductItemViewType:
                    {
                        // attachToRoot is false because RecyclerView attaches the view itself,
                        // while parent still supplies the layout params.
                        var view = inflater.Inflate(Resource.Layout.combo_wizard_product_selector_product_item, parent, false);
                        return new ProductItemViewHolder(view);
                    }
            }

            // Fallback for every other type: a hidden, empty view, so an unhandled item takes no
            // space and shows nothing.
            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
        }

        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case ProductCategorySectionHeaderViewType:
                    {
                        var view = inflater.Inflate(Resource.Layout.combo_wizard_product_selector_product_category_section_header, parent, false);
                        return new ProductCategorySectionHeaderViewHolder(view);
                    }
                case ProductGroupSectionHeaderViewType:
                    {
                        var view = inflater.Inflate(Resource.Layout.combo_wizard_product_selector_product_group_section_header, parent, false);
                        return new ProductGroupSectionHeaderViewHolder(view);
                    }
            }

            // EmptySectionHeaderViewType has no case above. An EmptySectionHeaderViewModel group
            // maps to 4 and ends up here as a hidden, empty header.
            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
        }

        protected override int OnGetItemViewType(object item)
        {
            // Only product items get their own type. Everything else defers to the base type and
            // reaches the fallback in OnCreateItemViewHolder.
            if (item is ProductItemViewModel)
            {
                return ProductItemViewType;
            }

            return base.OnGetItemViewType(item);
        }

        protected override int OnGetSectionHeaderViewType(object group)
        {
            // Matched by runtime type. A group that is none of the three view models falls through
            // to the base mapping.
            return group switch
            {
                ProductCategoryItemViewModel _ => ProductCategorySectionHeaderViewType,
                ProductGroupItemViewModel _ => ProductGroupSectionHeaderViewType,
                EmptySectionHeaderViewModel _ => EmptySectionHeaderViewType,
                _ => base.OnGetSectionHeaderViewType(group)
            };
        }
    }
}
