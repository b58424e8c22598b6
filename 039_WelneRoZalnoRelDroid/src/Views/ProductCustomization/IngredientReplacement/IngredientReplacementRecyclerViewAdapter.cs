/*
 * Creates the rows of the replacement list. Every row, whatever its view type, is inflated from
 * ingredient_replacement_cell and wrapped in an IngredientReplacementCellViewHolder.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.ZalnoRel.Droid.Views.ProductCustomization.IngredientReplacement
{
    /// <summary>
    /// Single-layout adapter for the choices that can replace an ingredient.
    /// </summary>
    public class IngredientReplacementRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public IngredientReplacementRecyclerViewAdapter(RecyclerView recyclerView)
            : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            // Inflated against the parent so its layout parameters apply, but not attached,
            // because the RecyclerView attaches rows itself.
            var view = inflater.Inflate(Resource.Layout.ingredient_replacement_cell, parent, false);

            return new IngredientReplacementCellViewHolder(view);
        }
    }
}
