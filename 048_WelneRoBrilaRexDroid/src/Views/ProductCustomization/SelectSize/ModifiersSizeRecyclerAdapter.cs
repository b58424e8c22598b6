/*
 * Adapter for the horizontal list of modifier sizes. Each cell is inflated from the size-selection
 * cell layout and wrapped in a ProductModifierSizeCellViewHolder.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;

namespace WelneRo.BrilaRex.Droid.Views.ProductCustomization.SelectSize
{
	public class ModifiersSizeRecyclerAdapter : FrameworkRecyclerViewPlainAdapterBase
	{
		public ModifiersSizeRecyclerAdapter(RecyclerView itemView) : base(itemView)
		{
		}

		protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
		{
			// Passing parent with attachToRoot false gives the cell the parent's layout params,
			// but leaves attaching the view to the RecyclerView.
			var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.product_modifier_size_selection_cell_layout, parent, false);
			return new ProductModifierSizeCellViewHolder(view);
		}
	}
}
