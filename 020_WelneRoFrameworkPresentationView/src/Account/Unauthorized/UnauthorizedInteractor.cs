/*
 * Carries out sign-in navigation for UnauthorizedViewModel. Initialize must run before SignIn,
 * because SignIn hands the stored view model to IAccountNavigationService.
 */
namespace WelneRo.Framework.Presentation.Views.Account.Unauthorized
{
    public interface IUnauthorizedInteractor
    {
        void Initialize(UnauthorizedViewModel viewModel);

        void SignIn();
    }

    public class UnauthorizedInteractor : IUnauthorizedInteractor
    {
        private readonly IAccountNavigationService _accountNavigationService;

        public UnauthorizedInteractor(IAccountNavigationService accountNavigationService)
        {
            _accountNavigationService = accountNavigationService;
        }

        protected UnauthorizedViewModel ViewModel { get; private set; }

        /// <summary>
        /// Both members are virtual, so a subclass can replace the initialization or the
        /// navigation.
        /// </summary>
        public virtual void Initialize(UnauthorizedViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public virtual void SignIn()
        {
            _accountNavigationService.NavigateToSignIn(ViewModel);
        }
    }
}
