/*
 * Flat adapter that turns a list of nutrition item view models into rows. OnGetItemViewType maps
 * each view model type to an integer code. The recycler view passes that code back to
 * OnCreateItemViewHolder, which inflates the matching layout and holder. To add a row type, add a
 * constant, a case in each switch, and a holder class. An item of any other type gets the base
 * class's view type; unless that value matches one of the constants, the row is a hidden empty
 * holder.
 */
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Views;
using WelneRo.Framework.Presentation.Views.NutritionInformation;
using WelneRo.Framework.Presentation.Views.NutritionInformation.Items;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation
{
    /// <summary>
    /// Adapter for the nutrition facts of a product
    /// </summary>
    public class NutritionFactsAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// These codes link the two switches below and must be distinct within this adapter. For
        /// example, a NutritionInformationSeparatorItemViewModel yields 5, which selects the
        /// separator layout and holder.
        /// </summary>
        private const int NutritionInformationCaloriesItemViewType = 1;
        private const int NutritionInformationSubnutritionItemViewType = 2;
        private const int NutritionInformationHeaderNutritionItemViewType = 3;
        private const int NutritionInformationNutritionItemViewType = 4;
        private const int NutritionInformationSeparatorItemViewType = 5;

        /// <summary>
        /// Creates the adapter for the recycler view
        /// </summary>
        public NutritionFactsAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        /// <summary>
        /// Creates the view holder for the item view type
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup? parent, int viewType)
        {
            var layoutInflater = LayoutInflater.From(parent?.Context);

            switch (viewType)
            {
                case NutritionInformationCaloriesItemViewType:
                    // Each case inflates with attachToRoot false because the recycler view
                    // attaches the row itself.
                    return new NutritionInformationCaloriesItemViewHolder(layoutInflater.Inflate(Resource.Layout.cell_nutrition_information_calories_item, parent, false));

                case NutritionInformationSubnutritionItemViewType:
                    return new NutritionInformationSubnutritionItemViewHolder(layoutInflater.Inflate(Resource.Layout.cell_nutrition_information_subnutrition_item, parent, false));

                case NutritionInformationHeaderNutritionItemViewType:
                    return new NutritionInformationHeaderNutritionItemViewHolder(layoutInflater.Inflate(Resource.Layout.cell_nutrition_information_header_nutrition_item, parent, false));

                case NutritionInformationNutritionItemViewType:
                    return new NutritionInformationNutritionItemViewHolder(layoutInflater.Inflate(Resource.Layout.cell_nutrition_information_nutrition_item, parent, false));

                case NutritionInformationSeparatorItemViewType:
                    return new NutritionInformationSeparatorItemViewHolder(layoutInflater.Inflate(Resource.Layout.cell_nutrition_information_separator_item, parent, false));
            }

            // Fallback for codes with no case above: a placeholder view set to Gone, so an
            // unmatched item takes up no space in the list.
            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
        }

        /// <summary>
        /// Gets the view type of the item model.
        /// </summary>
        protected override int OnGetItemViewType(object item)
        {
            switch (item)
            {
                case NutritionInformationCaloriesItemViewModel _:
                    return NutritionInformationCaloriesItemViewType;

                case NutritionInformationSubnutritionItemViewModel _:
                    return NutritionInformationSubnutritionItemViewType;

                case NutritionInformationHeaderNutritionItemViewModel _:
                    return NutritionInformationHeaderNutritionItemViewType;

                case NutritionInformationNutritionItemViewModel _:
                    return NutritionInformationNutritionItemViewType;

                case NutritionInformationSeparatorItemViewModel _:
                    return NutritionInformationSeparatorItemViewType;
            }

            // The base class's value is looked up in OnCreateItemViewHolder, and any code without
            // a case there produces the hidden placeholder.
            return base.OnGetItemViewType(item);
        }
    }
}
