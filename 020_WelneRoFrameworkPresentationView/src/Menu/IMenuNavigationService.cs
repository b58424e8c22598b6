/*
 * Declares navigation for the menu area: back with or without a result constrained to Result, and
 * moves to the menu, a submenu, product details or nutrition information. Each move into a detail
 * screen comes with its own parameters object.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Presentation.Views.Menu.Submenu;
using WelneRo.Framework.Presentation.Views.NutritionInformation;

namespace WelneRo.Framework.Presentation.Views.Menu
{
    public interface IMenuNavigationService
    {
        void NavigateBack(ILifecycleViewModel fromViewModel);

        void NavigateBack<TResult>(
            ILifecycleViewModelWithResult<TResult> fromViewModel,
            ResultCode resultCode,
            TResult result)
            where TResult : Result;

        void NavigateToMenu(ILifecycleViewModel fromViewModel);

        void NavigateToSubmenu(ILifecycleViewModel fromViewModel, SubmenuParameters parameters);

        /// <summary>
        /// This is the only move here that requires a source implementing
        /// ILifecycleViewModelWithResultHandler.
        /// </summary>
        void NavigateToProductDetails(ILifecycleViewModelWithResultHandler fromViewModel,
            ProductDetailsParameters productItem);

        void NavigateToNutritionInformation(ILifecycleViewModel fromViewModel,
            NutritionInformationParameters parameters);
    }
}
