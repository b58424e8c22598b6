using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.NutritionInformation.Items;
using WelneRo.Framework.Views;
using Resource = WelneRo.Framework.Presentation.Resource;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation
{
    /// <summary>
    /// Adapter for the nutrition facts grouped by product
    /// </summary>
    public class ProductsNutritionsAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        /// <summary>
        /// Header and item ids are resolved through separate methods, so the value 1 may also be
        /// used for items without clashing.
        /// </summary>
        private const int NutritionInformationHeaderItemViewType = 1;
        private const int NutritionInformationNutritionFactsItemViewType = 2;

        /// <summary>
        /// Creates the adapter for the recycler view
        /// </summary>
        public ProductsNutritionsAdapter(RecyclerView recyclerView)
            : base(recyclerView)
        {
        }

        /// <summary>
        /// Method that creates <see cref="RecyclerView.ViewHolder"/> for the item
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup? parent, int viewType)
        {
            var layoutInflater = LayoutInflater.From(parent?.Context);

            switch (viewType)
            {
                case NutritionInformationNutritionFactsItemViewType:
                    // Only facts items get a real cell; every other item type gets the hidden
                    // placeholder below.
                    return new NutritionInformationNutritionFactsItemViewHolder(layoutInflater.Inflate(Resource.Layout.cell_nutrition_information_nutrition_facts_item, parent, false));
            }

            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
        }

        /// <summary>
        /// Method that creates <see cref="RecyclerView.ViewHolder"/> for the section header
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup? parent, int viewType)
        {
            var layoutInflater = LayoutInflater.From(parent?.Context);

            switch (viewType)
            {
                case NutritionInformationHeaderItemViewType:
                    // Only groups of the header item view model type get a visible title; others
                    // get a hidden header.
                    return new NutritionInformationHeaderItemViewHolder(layoutInflater.Inflate(Resource.Layout.cell_nutrition_information_header_item, parent, false));
            }

            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
        }

        /// <summary>
        /// Gets the view type of the item model.
        /// </summary>
        protected override int OnGetItemViewType(object item)
        {
            switch (item)
            {
                // A facts item maps to id 2; other item types go to the base lookup and then to
                // the hidden placeholder.
                case NutritionInformationNutritionFactsItemViewModel _:
                    return NutritionInformationNutritionFactsItemViewType;
            }

            return base.OnGetItemViewType(item);
        }

        /// <summary>
        /// Gets the view type of the section header model.
        /// </summary>
        protected override int OnGetSectionHeaderViewType(object group)
        {
            switch (group)
            {
                case NutritionInformationHeaderItemViewModel _:
                    return NutritionInformationHeaderItemViewType;
            }

            return base.OnGetSectionHeaderViewType(group);
        }
    }
}
