/*
 * Holds one ingredient row in a RecyclerView list. The constructor finds the title TextView once
 * in the inflated row, and Bind attaches it to the Name of the IngredientItemViewModel bound to
 * that row. IngredientRecyclerViewAdapter creates these holders from the ingredients_cell layout.
 */
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Theme;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.Ingredients
{
    public class IngredientCellViewHolder : RecyclerViewBindableItemViewHolder<object, IngredientItemViewModel>
    {
        public TextView IngredientTitle { get; }

        public IngredientCellViewHolder(View itemView) 
            : base(itemView)
        {
            IngredientTitle = ItemView.FindViewById<TextView>(Resource.Id.ingredient_title_text_view);
        }

        public override void Bind(BindingSet<IngredientItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // BindDefault uses the default binding for a TextView instead of naming a target with
            // For(...).
            bindingSet.BindDefault(IngredientTitle)
                      .To(vm => vm.Name);
        }
    }
}
