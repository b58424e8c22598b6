/*
 * Builds the cells of the sectioned modifier list: each section header becomes a
 * ProductCustomizationGroupCellViewHolder and each item becomes a
 * ProductCustomizationItemCellViewHolder. Neither method looks at viewType, so all headers share
 * one layout and all items share another. The grouped data arrives through the base class's
 * GroupedItemsBinding.
 */
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationItem;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationFull
{
    public class CustomizationItemsRecyclerAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        #region Init

        public CustomizationItemsRecyclerAdapter(RecyclerView itemView
            ) : base(itemView)
        {
        }

        #endregion

        /// <summary>
        /// Header rows mark the starts of the sections that the anchor strip scrolls to.
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(
            ViewGroup parent,
            int viewType)
        {
            View view = LayoutInflater
                .From(parent.Context)
                .Inflate(
                     Resource.Layout.view_product_customization_group_cell,
                     parent,
                     false);
            return new ProductCustomizationGroupCellViewHolder(
                            view);
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(
            ViewGroup parent,
            int viewType)
        {
            // Not attached to the parent here, since RecyclerView attaches the view itself.
            View view = LayoutInflater
                .From(parent.Context)
                .Inflate(
                     Resource.Layout.view_product_customization_item_cell,
                     parent,
                 false);
            return new ProductCustomizationItemCellViewHolder(
                view);
        }
    }
}
