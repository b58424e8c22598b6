/*
 * Supplies the cells of the horizontal anchor strip. Every item, whatever its view type, is
 * inflated from the anchor cell layout and wrapped in a ProductCustomizationAnchorCellViewHolder,
 * while item data and clicks come through the base adapter's bindings.
 */
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationItem;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationFull;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationFull
{
    public class CustomizationGroupAnchorsRecyclerAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        #region Init

        public CustomizationGroupAnchorsRecyclerAdapter(RecyclerView itemView
            ) : base(itemView)
        {
        }

        #endregion

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(
            ViewGroup parent,
            int viewType)
        {
            // Inflated with the parent for its layout params but not attached to it, because
            // RecyclerView attaches item views itself.
            View view = LayoutInflater
                .From(parent.Context)
                .Inflate(
                     Resource.Layout.view_anchor_item_cell,
                     parent,
                     false);
            return new ProductCustomizationAnchorCellViewHolder(
                view);
        }
    }
}
