using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation
{
    /// <summary>
    /// One row in a nutrition facts list: calories, a nutrient, a sub-nutrient, a header or a
    /// separator.
    /// </summary>
    public interface INutritionInformationNutritionFactItem : IViewModel
    {
    }
}
