/*
 * Backs the screen shown when the user is not signed in. On initialize it binds the interactor and
 * logs the user out, and its single command passes sign-in on to that interactor.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using WelneRo.Framework.User.Profile;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Presentation.Views.Account.Unauthorized
{
    public class UnauthorizedViewModel : LifecycleViewModelBase
    {
        private readonly IUnauthorizedInteractor _unauthorizedInteractor;
        private readonly IAuthenticationService _authenticationService;

        public UnauthorizedViewModel(
            IUnauthorizedInteractor unauthorizedInteractor,
            IAuthenticationService authenticationService)
        {
            _unauthorizedInteractor = unauthorizedInteractor;
            _authenticationService = authenticationService;
        }


        public Command SignInCommand => CommandProvider.Get(SignIn);

        /// <summary>
        /// Runs on every initialization, including recreated ones. The interactor receives this
        /// view model before any SignIn can pass it on. LogoutAsync is not awaited, so Initialize
        /// returns before logout finishes.
        /// </summary>
        public override void Initialize(bool recreated)
        {
            base.Initialize(recreated);
            _unauthorizedInteractor.Initialize(this);
            _authenticationService.LogoutAsync().FireAndForget();
        }

        private void SignIn()
        {
            _unauthorizedInteractor.SignIn();
        }
    }
}
