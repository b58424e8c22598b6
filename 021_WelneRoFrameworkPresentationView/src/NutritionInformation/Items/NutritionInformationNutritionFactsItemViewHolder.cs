/*
 * Item holder that contains a second, nested recycler view. Each product row owns a
 * NutritionFactsAdapter, and Bind feeds the item view model's NutritionFacts collection into that
 * adapter's items. The inner adapter then creates the calorie, nutrient and separator rows for
 * that product.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using System.Linq.Expressions;
using WelneRo.Framework.Presentation.Views.NutritionInformation;
using WelneRo.Framework.Presentation.Views.NutritionInformation.Items;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation.Items
{
    /// <summary>
    /// View holder for the nutrition facts of a product
    /// </summary>
    public class NutritionInformationNutritionFactsItemViewHolder : RecyclerViewBindableItemViewHolder<IViewModel, NutritionInformationNutritionFactsItemViewModel>
    {
        /// <summary>
        /// Creates the view holder for the item view
        /// </summary>
        public NutritionInformationNutritionFactsItemViewHolder(View itemView) : base(itemView)
        {
            NutritionFactsRecyclerView = itemView.FindViewById<RecyclerView>(Resource.Id.cell_nutrition_information_products_nutritions_recyclerview);
            // The inner adapter and a vertical LinearLayoutManager are created once per holder.
            // When the holder is rebound to another product, only the bound collection changes; no
            // new adapter or layout manager is built.
            NutritionFactsAdapter = new NutritionFactsAdapter(NutritionFactsRecyclerView);
            NutritionFactsRecyclerView.SetAdapter(NutritionFactsAdapter);
            NutritionFactsRecyclerView.SetLayoutManager(new LinearLayoutManager(itemView.Context));
        }

        RecyclerView NutritionFactsRecyclerView { get; }

        NutritionFactsAdapter NutritionFactsAdapter { get; }

        /// <inheritdoc />
        public override void Bind(BindingSet<NutritionInformationNutritionFactsItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(NutritionFactsAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.NutritionFacts);
        }
    }
}
