/*
 * Displays one regular nutrition row. It finds its name, size and percent text views in the item
 * view when constructed. Bind then pushes the view model's Name, SizeWithUnit and PercentString
 * into them as text.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation.Items
{
    public class NutritionInformationNutritionItemViewHolder : RecyclerViewBindableItemViewHolder<IViewModel, NutritionInformationNutritionItemViewModel>
    {
        public NutritionInformationNutritionItemViewHolder(View itemView) : base(itemView)
        {
            // The ids are specific to the regular nutrition cell; an item view inflated from
            // another layout gives null views here.
            NutritionNameTextView = itemView.FindViewById<TextView>(Resource.Id.cell_nutrition_information_nutrition_name_textview);
            SizeTextView = itemView.FindViewById<TextView>(Resource.Id.cell_nutrition_information_nutrition_size_textview);
            PercentTextView = itemView.FindViewById<TextView>(Resource.Id.cell_nutrition_information_nutrition_percent_textview);
        }

        TextView NutritionNameTextView { get; }

        TextView SizeTextView { get; }

        TextView PercentTextView { get; }

        public override void Bind(BindingSet<NutritionInformationNutritionItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Text is bound as given by the view model, so units and percent signs must already be
            // in those strings.
            bindingSet.Bind(NutritionNameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(SizeTextView).For(v => v.TextBinding()).To(vm => vm.SizeWithUnit);
            bindingSet.Bind(PercentTextView).For(v => v.TextBinding()).To(vm => vm.PercentString);
        }
    }
}
