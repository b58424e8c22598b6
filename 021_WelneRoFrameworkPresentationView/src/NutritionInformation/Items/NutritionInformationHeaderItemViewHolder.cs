/*
 * Section header holder that shows a product's name above that product's nutrition facts. The text
 * view is found once, and Bind ties its text to the header view model's ProductName. Its parent
 * view model type is NutritionInformationViewModel, which is the ItemsContext the fragment sets on
 * the grouped adapter.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views.NutritionInformation.Items;
using System.Linq.Expressions;
using WelneRo.Framework.Presentation.Views.NutritionInformation;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation.Items
{
    /// <summary>
    /// View holder for the product name header
    /// </summary>
    public class NutritionInformationHeaderItemViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<NutritionInformationViewModel, NutritionInformationHeaderItemViewModel>
    {
        /// <summary>
        /// Creates the view holder for the item view
        /// </summary>
        public NutritionInformationHeaderItemViewHolder(View itemView) : base(itemView)
        {
            // Found once per holder and reused each time the holder is rebound to another section.
            ProductNameTextView = itemView.FindViewById<TextView>(Resource.Id.cell_nutrition_information_header_name_textview);
        }

        TextView ProductNameTextView { get; }

        /// <inheritdoc />
        public override void Bind(BindingSet<NutritionInformationHeaderItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ProductNameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.ProductName);
        }
    }
}
