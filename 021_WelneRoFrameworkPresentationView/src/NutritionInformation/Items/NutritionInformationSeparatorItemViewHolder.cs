/*
 * Holds a separator row of the nutrition list; it looks up no views and adds no bindings of its
 * own.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation.Items
{
    public class NutritionInformationSeparatorItemViewHolder : RecyclerViewBindableItemViewHolder<IViewModel, NutritionInformationSeparatorItemViewModel>
    {
        public NutritionInformationSeparatorItemViewHolder(View itemView) : base(itemView)
        {
        }
    }
}
