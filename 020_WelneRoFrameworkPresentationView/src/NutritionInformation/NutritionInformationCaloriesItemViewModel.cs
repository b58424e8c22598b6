/*
 * Holds the serving size and calorie text for one row of the nutrition facts list. Each setter
 * raises a change only when it receives a different string, so bound views refresh once per real
 * change.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation
{
    public class NutritionInformationCaloriesItemViewModel : ViewModel, INutritionInformationNutritionFactItem
    {
        private string _servingSize = null!;
        public string ServingSize
        {
            get => _servingSize;
            set
            {
                // Static string.Equals compares ordinally and treats two nulls as equal, so
                // assigning null twice raises nothing.
                if (string.Equals(_servingSize, value))
                {
                    return;
                }

                _servingSize = value;
                RaisePropertyChanged(nameof(ServingSize));
            }
        }

        private string _calories = null!;
        public string Calories
        {
            get => _calories;
            set
            {
                if (string.Equals(_calories, value))
                {
                    return;
                }

                _calories = value;
                RaisePropertyChanged(nameof(Calories));
            }
        }
    }
}
