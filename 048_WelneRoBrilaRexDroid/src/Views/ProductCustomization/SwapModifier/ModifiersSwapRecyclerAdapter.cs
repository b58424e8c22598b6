/*
 * Grouped adapter for the swap dialog's list. Section headers are inflated from
 * cell_customization_header into ProductModifierSwapHeaderCellViewHolder. Items are inflated from
 * cell_modifiercustomization_1 into ProductModifierSwapCellViewHolder. The base class picks which
 * factory runs for a position. Neither factory reads viewType, so each kind has exactly one
 * layout.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SwapModifier;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.SwapModifier
{
    public class ModifiersSwapRecyclerAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        public ModifiersSwapRecyclerAdapter(RecyclerView itemView) : base(itemView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            // Inflated against the parent without attaching, so the RecyclerView adds the row
            // itself.
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_customization_header, parent, false);
            return new ProductModifierSwapHeaderCellViewHolder(view);
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_modifiercustomization_1, parent, false);
            return new ProductModifierSwapCellViewHolder(view);
        }
    }
}
