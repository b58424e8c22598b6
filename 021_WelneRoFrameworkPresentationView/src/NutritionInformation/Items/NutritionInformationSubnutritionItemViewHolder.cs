/*
 * Displays a subnutrition row. The constructor finds the name and size text views, a stroke view
 * and a percent text view. Bind sets the name and size text, and lets one flag, IsPercentVisible,
 * show or hide both the stroke and the percent.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation.Items
{
    public class NutritionInformationSubnutritionItemViewHolder : RecyclerViewBindableItemViewHolder<IViewModel, NutritionInformationSubnutritionItemViewModel>
    {
        public NutritionInformationSubnutritionItemViewHolder(View itemView) : base(itemView)
        {
            NutritionNameTextView = itemView.FindViewById<TextView>(Resource.Id.cell_nutrition_information_subnutrition_name_textview);
            SizeTextView = itemView.FindViewById<TextView>(Resource.Id.cell_nutrition_information_subnutrition_size_textview);
            // Uses the untyped FindViewById because the stroke only needs visibility, not any
            // TextView member.
            StrokeView = itemView.FindViewById(Resource.Id.cell_nutrition_information_subnutrition_stroke_view);
            PercentTextView = itemView.FindViewById<TextView>(Resource.Id.cell_nutrition_information_subnutrition_percent_textview);
        }

        TextView NutritionNameTextView { get; }

        TextView SizeTextView { get; }

        View StrokeView { get; }

        TextView PercentTextView { get; }

        public override void Bind(BindingSet<NutritionInformationSubnutritionItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(NutritionNameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(SizeTextView).For(v => v.TextBinding()).To(vm => vm.SizeWithUnit);
            // The stroke and percent views are bound to the same flag through the same converter,
            // so they always appear or disappear together.
            bindingSet.Bind(StrokeView).For(v => v.VisibilityBinding()).To(vm => vm.IsPercentVisible).WithConversion<VisibleInvisibleValueConverter>();
            bindingSet.Bind(PercentTextView).For(v => v.VisibilityBinding()).To(vm => vm.IsPercentVisible).WithConversion<VisibleInvisibleValueConverter>();
            // The percent text is bound whatever the visibility, so the correct value is already
            // in place when the flag turns true.
            bindingSet.Bind(PercentTextView).For(v => v.TextBinding()).To(vm => vm.PercentString);
        }
    }
}
