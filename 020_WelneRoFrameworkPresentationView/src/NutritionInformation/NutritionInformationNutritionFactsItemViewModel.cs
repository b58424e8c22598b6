/*
 * Wraps the ordered rows of a nutrition facts table as one list item; the rows can be any mix of
 * types implementing INutritionInformationNutritionFactItem.
 */
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation
{
    public class NutritionInformationNutritionFactsItemViewModel : ViewModel
    {
        public ObservableCollection<INutritionInformationNutritionFactItem> NutritionFacts { get; } = new ObservableCollection<INutritionInformationNutritionFactItem>();

        public NutritionInformationNutritionFactsItemViewModel(ObservableCollection<INutritionInformationNutritionFactItem> nutritionInformationNutritionFactItems)
        {
            // Replaces the initializer's empty collection with the caller's own, so later edits by
            // the caller show in NutritionFacts.
            NutritionFacts = nutritionInformationNutritionFactItems;
        }
    }
}
