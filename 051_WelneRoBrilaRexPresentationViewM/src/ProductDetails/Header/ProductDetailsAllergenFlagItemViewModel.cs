/*
 * Wraps one allergen tag as an item view model, so the header's allergen flag collection can bind
 * each tag individually.
 */
using FlexiMvvm.ViewModels;
using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Header
{
    public class ProductDetailsAllergenFlagItemViewModel : ViewModel
    {
        public ProductDetailsAllergenFlagItemViewModel(AllergenTag allergenTag)
        {
            AllergenTag = allergenTag;
        }

        public AllergenTag AllergenTag { get; }
    }
}
