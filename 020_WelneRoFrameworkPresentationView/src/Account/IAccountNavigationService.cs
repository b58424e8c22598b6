/*
 * Declares navigation for the account area. Every move except NavigateToUnauthorized takes the
 * view model being left.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Account
{
    public interface IAccountNavigationService
    {
        void NavigateBack(ILifecycleViewModel fromViewModel);

        void NavigateToMessagingPreferences(ILifecycleViewModel fromViewModel);

        void NavigateToAccount(ILifecycleViewModel fromViewModel);

        void NavigateToCreateAccount(ILifecycleViewModel fromViewModel);

        void NavigateToSignIn(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// Takes no source view model, so it can be called without one.
        /// </summary>
        void NavigateToUnauthorized();
    }
}
