/*
 * Submenu interactor: Initialize supplies the view model, NavigateToProductDetails takes a product
 * item, and HandleResult takes a code and a result.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Menu.Submenu
{
    public interface ISubmenuInteractor
    {
        void Initialize(SubmenuViewModel viewModel);

        void Back();

        void NavigateToProductDetails(SubmenuProductItemViewModel productItem);

        void HandleResult(ResultCode resultCode, Result result);
    }
}
