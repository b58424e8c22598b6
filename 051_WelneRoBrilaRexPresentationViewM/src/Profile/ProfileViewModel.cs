/*
 * Reuses the framework's profile screen and replaces only its sign-out command, which here opens
 * the app's logout screen through the app navigation service.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FluentValidation;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.LinkOutService;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Services.User.Commands;
using WelneRo.Framework.Presentation.Views.Account;
using WelneRo.Framework.Presentation.Views.Account.Profile;
using WelneRo.Framework.Presentation.Views.Payments;
using WelneRo.BrilaRex.Presentation.Navigation;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Profile
{
    /// <summary>
    /// The framework's profile screen; signing out opens this app's logout dialog, which confirms,
    /// signs out and opens the welcome screen.
    /// </summary>
    public class ProfileViewModel : WelneRo.Framework.Presentation.Views.Account.Profile.ProfileViewModel
    {
        /// <summary>
        /// Kept as its own field because the replacement SignOutCommand needs the same navigation
        /// service that is also passed to the base constructor.
        /// </summary>
        private readonly INavigationService _navigationService;

        public ProfileViewModel(
            IAccountNavigationService accountNavigationService,
            INavigationService navigationService,
            IPaymentsNavigationService paymentsNavigationService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IUserService userService,
            IUserInteractionService userInteractionService,
            ISchedulerProvider schedulerProvider,
            IValidator<ProfileInfoViewModel> validator,
            IAuthenticationService authenticationService,
            ILinkOutService linkOutService,
            IResetPasswordCommand resetPasswordCommand,
            IComposeDeleteAccountEmailCommand composeDeleteAccountEmailCommand)
            : base(accountNavigationService, navigationService, paymentsNavigationService, operationFactory, loggerFactory, userService,
                userInteractionService, schedulerProvider, validator, authenticationService, linkOutService, resetPasswordCommand,
                composeDeleteAccountEmailCommand)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// Declared with new, so it hides rather than overrides the base SignOutCommand. Bindings
        /// and code that reach this object through this ProfileViewModel type get the logout
        /// navigation, while code holding a reference typed as the framework base class still gets
        /// the base command.
        /// </summary>
        public new Command SignOutCommand => CommandProvider.Get(() => _navigationService.NavigateToLogout(this));
    }
}
