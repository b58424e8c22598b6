/*
 * Backs the create-account screen with a title, a loading indicator and three commands. The
 * Facebook command runs the sign-in as an operation bound to this view model. That operation shows
 * the loading notification while it runs and is given the lifecycle token to run with. Only a
 * sign-in result of true leads on to the main screen. The sign-up and back commands navigate
 * directly and run no operation.
 */
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Authentication.SignInApple;
using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;

namespace WelneRo.BrilaRex.Presentation.ViewModels.CreateAccount
{
    /// <summary>
    /// The create-account choice: continue with Facebook (signed in, the main screen opens) or go on
    /// to the sign-up form.
    /// </summary>
    public class CreateAccountViewModel : LifecycleViewModelBase<CreateAccountParameters>, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly ISignInFacebookService _signInFacebookService;
        private readonly IOperationFactory _operationFactory;

        public CreateAccountViewModel(
            INavigationService navigationService,
            ISignInFacebookService signInFacebookService,
            ISignInAppleService signInAppleService,
            IOperationFactory operationFactory,
            IUserInteractionService userInteractionService,
            ILoggerFactory loggerFactory)
        {
            _navigationService = navigationService;
            _signInFacebookService = signInFacebookService;
            _operationFactory = operationFactory;
        }

        public string Title => Strings.CreateAccount_Title_Text;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// The async command hands its work to ContinueWithFacebookAsync, so the loading state and
        /// lifecycle cancellation come from the operation and not from the command.
        /// </summary>
        public Command ContinueWithFacebookCommand => CommandProvider.GetForAsync(ContinueWithFacebookAsync);

        public Command NavigateToSignUpCommand => CommandProvider.Get(() => _navigationService.NavigateToSignUp(this));

        public Command NavigateBackCommand => CommandProvider.Get(() => _navigationService.NavigateBack(this));

        /// <summary>
        /// A cancelled Facebook login reports false and leaves the user on this screen.
        /// </summary>
        private async Task ContinueWithFacebookAsync()
        {
            // ExecuteAsync gets LifecycleCancellationToken, and the expression passes the token it
            // receives on to the sign-in service as cancellationToken. The loading notification
            // stage feeds ActivityIndicatorViewModel through IViewModelWithLoadingStatus.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => _signInFacebookService.SignInFacebookAsync(cancellationToken: token))
                .OnSuccess(signedIn =>
                {
                    // The success callback gets the sign-in result as a bool, and only true
                    // triggers navigation.
                    if (signedIn)
                    {
                        _navigationService.NavigateToMain(this);
                    }
                })
                .ExecuteAsync(LifecycleCancellationToken);
        }
    }
}
