/*
 * Creates the rows of the ingredient list. Every row, whatever its view type, is inflated from
 * ingredient_substitution_cell and wrapped in an IngredientSubstitutionCellViewHolder.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.ZalnoRel.Droid.Views.ProductCustomization.IngredientSubstitution
{
    /// <summary>
    /// Single-layout adapter for the ingredients that can be swapped.
    /// </summary>
    public class IngredientSubstitutionRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public IngredientSubstitutionRecyclerViewAdapter(RecyclerView recyclerView)
            : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            // Inflated against the parent for its layout parameters but left unattached, since the
            // RecyclerView attaches rows itself.
            var view = inflater.Inflate(Resource.Layout.ingredient_substitution_cell, parent, false);

            return new IngredientSubstitutionCellViewHolder(view);
        }
    }
}
