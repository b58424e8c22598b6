/*
 * Extends the shared menu navigation contract with a meal name dialog and routes to tacos, product
 * selection and the full combo product list. Three of the four calls take a view model that can
 * handle results.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.Menu
{
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Presentation.Views.Menu;
    using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup.ViewAllComboProducts;
    using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SelectProduct;
    using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos;

    public interface IMitenexMenuNavigationService : IMenuNavigationService
    {
        void ShowMealNameDialog(ILifecycleViewModelWithResultHandler fromViewModel);

        /// <summary>
        /// Unlike the other three calls, this one takes a plain lifecycle view model rather than
        /// one with a result handler.
        /// </summary>
        void NavigateToTacos(ILifecycleViewModel fromViewModel, TacosParameters productItem);

        void NavigateToSelectProduct(ILifecycleViewModelWithResultHandler fromViewModel, SelectProductParameters parameters);
        void NavigateToViewAllComboProducts(ILifecycleViewModelWithResultHandler fromViewModel, ViewAllComboProductsParameters parameters);
    }
}
