/*
 * Wraps one product name as a row of the lost-products list. The name is fixed when the row is
 * built.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.LostProducts
{
    public class LostProductsItemViewModel : ViewModel
    {
        public LostProductsItemViewModel(string lostProductName)
        {
            LostProductName = lostProductName;
        }

        public string LostProductName { get; }
    }
}
