/*
 * Recycler view holder for the serving size and calories row. The constructor finds the two text
 * views in the inflated row. Bind connects their text to the item view model's ServingSize and
 * Calories properties, so each row shows the values of the item it is bound to.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.NutritionInformation.Items;
using System.Linq.Expressions;
using WelneRo.Framework.Presentation.Views.NutritionInformation;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation.Items
{
    /// <summary>
    /// View holder for the serving size and calories
    /// </summary>
    public class NutritionInformationCaloriesItemViewHolder : RecyclerViewBindableItemViewHolder<IViewModel, NutritionInformationCaloriesItemViewModel>
    {
        /// <summary>
        /// Creates the view holder for the item view
        /// </summary>
        public NutritionInformationCaloriesItemViewHolder(View itemView) : base(itemView)
        {
            // The lookups run once per holder, and Bind only attaches bindings to these views.
            // When the recycler view reuses this holder for another item, the same text views are
            // bound again.
            ServingSizeTextView = itemView.FindViewById<TextView>(Resource.Id.cell_nutrition_information_calories_serving_size_value_textview);
            CaloriesTextView = itemView.FindViewById<TextView>(Resource.Id.cell_nutrition_information_calories_calories_value_textview);
        }

        /// <summary>
        /// Assigned only in the constructor, and read by Bind.
        /// </summary>
        TextView ServingSizeTextView { get; }

        TextView CaloriesTextView { get; }

        /// <inheritdoc />
        public override void Bind(BindingSet<NutritionInformationCaloriesItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ServingSizeTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.ServingSize);

            bindingSet.Bind(CaloriesTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Calories);
        }
    }
}
