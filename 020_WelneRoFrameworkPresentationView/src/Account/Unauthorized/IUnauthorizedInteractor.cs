/*
 * Contract for the unauthorized screen's interactor: Initialize receives the view model, and
 * SignIn takes no arguments.
 */
namespace WelneRo.Framework.Presentation.Views.Account.Unauthorized
{
    public interface IUnauthorizedInteractor
    {
        void Initialize(UnauthorizedViewModel viewModel);

        void SignIn();
    }
}
