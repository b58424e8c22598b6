/*
 * Supplies IngredientCellViewHolder rows for the ingredients list in IngredientsView, using the
 * same ingredients_cell layout for every view type.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.Ingredients
{
    public class IngredientRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public IngredientRecyclerViewAdapter(RecyclerView recyclerView) 
            : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            // Passing false for attachToRoot leaves it to the RecyclerView to attach the row;
            // parent only supplies the layout parameters.
            var view = inflater.Inflate(Resource.Layout.ingredients_cell, parent, false);

            return new IngredientCellViewHolder(view);
        }
    }
}
