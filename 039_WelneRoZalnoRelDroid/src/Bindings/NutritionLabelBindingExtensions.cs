/*
 * Binds NutritionalFacts from the view model to a NutritionFactsView by calling its SetData with
 * every pushed value. The binding is labelled "SetData", and the extension applies to any
 * reference to that view.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Application.Domain.NutritionFacts;
using WelneRo.ZalnoRel.Droid.Views.ProductDetails.NutritionFacts;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class NutritionLabelBindingExtensions
    {
        public static TargetItemBinding<NutritionFactsView, NutritionalFacts> SetDataBinding(
            this IItemReference<NutritionFactsView> imageViewReference)
        {
            return new TargetItemOneWayCustomBinding<NutritionFactsView, NutritionalFacts>(
                imageViewReference,
                (view, value) => view.SetData(value),
                () => "SetData");
        }
    }
}
