/*
 * Carries the product name shown in the nutrition screen header. The setter skips equal strings;
 * otherwise it stores the value and raises a change for ProductName.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation
{
    public class NutritionInformationHeaderItemViewModel : ViewModel
    {
        private string _productName = null!;
        public string ProductName
        {
            get => _productName;
            set
            {
                if (string.Equals(_productName, value))
                {
                    return;
                }

                _productName = value;
                RaisePropertyChanged(nameof(ProductName));
            }
        }
    }
}
