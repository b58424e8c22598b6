/*
 * Displays one header row of the nutrition list. The constructor looks up the name, size and
 * percent text views once for each inflated item view. Bind then connects each of them to the
 * matching string property of the row's view model.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation.Items
{
    public class NutritionInformationHeaderNutritionItemViewHolder : RecyclerViewBindableItemViewHolder<IViewModel, NutritionInformationHeaderNutritionItemViewModel>
    {
        public NutritionInformationHeaderNutritionItemViewHolder(View itemView) : base(itemView)
        {
            // These ids belong to the header cell, so the item view must come from that layout;
            // with any other layout, FindViewById leaves the properties null.
            NutritionNameTextView = itemView.FindViewById<TextView>(Resource.Id.cell_nutrition_information_header_nutrition_name_textview);
            SizeTextView = itemView.FindViewById<TextView>(Resource.Id.cell_nutrition_information_header_nutrition_size_textview);
            PercentTextView = itemView.FindViewById<TextView>(Resource.Id.cell_nutrition_information_header_nutrition_percent_textview);
        }

        TextView NutritionNameTextView { get; }

        TextView SizeTextView { get; }

        TextView PercentTextView { get; }

        public override void Bind(BindingSet<NutritionInformationHeaderNutritionItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // All three values arrive as ready-made strings, so this holder does no formatting of
            // sizes or percents.
            bindingSet.Bind(NutritionNameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(SizeTextView).For(v => v.TextBinding()).To(vm => vm.SizeWithUnit);
            bindingSet.Bind(PercentTextView).For(v => v.TextBinding()).To(vm => vm.PercentString);
        }
    }
}
