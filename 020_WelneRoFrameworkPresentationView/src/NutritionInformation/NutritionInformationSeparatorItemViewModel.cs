/*
 * Marks a separator between nutrition fact rows; it carries no data.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation
{
    public class NutritionInformationSeparatorItemViewModel : ViewModel, INutritionInformationNutritionFactItem
    {
    }
}
