/*
 * Supplies ReplacedIngredientCellViewHolder rows for the replacements list set up in
 * IngredientsView, inflating the ingredients_replacement_cell layout for every view type.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.Ingredients
{
    public class ReplacedIngredientsRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
	{
		public ReplacedIngredientsRecyclerViewAdapter(RecyclerView recyclerView) 
            : base(recyclerView)
        {
		}

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            // With attachToRoot false, the inflated row is not added to parent here; the
            // RecyclerView adds it when it lays out the holder.
            var view = inflater.Inflate(Resource.Layout.ingredients_replacement_cell, parent, false);

            return new ReplacedIngredientCellViewHolder(view);
        }
    }
}
