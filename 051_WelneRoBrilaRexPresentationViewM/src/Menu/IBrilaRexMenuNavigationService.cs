/*
 * Adds product details and combo review navigation to the framework IMenuNavigationService, each
 * from an ILifecycleViewModelWithResultHandler origin. INavigationService declares both methods
 * with the same signatures, so one public method per name can implement both interfaces.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Menu
{
    public interface IBrilaRexMenuNavigationService : IMenuNavigationService
    {
        void NavigateToProductDetails(ILifecycleViewModelWithResultHandler fromViewModel, ProductDetailsParameters parameters);

        void NavigateToComboReview(ILifecycleViewModelWithResultHandler fromViewModel, ComboReviewParameters parameters);
    }
}
