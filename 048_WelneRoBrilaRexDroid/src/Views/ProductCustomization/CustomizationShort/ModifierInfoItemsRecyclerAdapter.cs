/*
 * Adapter for a flat list of modifier cells. Every row, whatever its viewType, is inflated from
 * cell_customization_item and wrapped in a ProductCustomizationInfoItemCellViewHolder.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationItem;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.CustomizationShort
{
    public class ModifierInfoItemsRecyclerAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public ModifierInfoItemsRecyclerAdapter(RecyclerView itemView) : base(itemView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // Passing the parent with attachToRoot false gives the row the parent's layout params
            // and leaves attaching the row to the RecyclerView.
            var view = LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.cell_customization_item, parent, false);

            return new ProductCustomizationInfoItemCellViewHolder(view);
        }
    }
}
