/*
 * Drives the sign-in screen. The credentials path trims the e-mail, validates both fields through
 * the injected validator and writes each field's error. Only when validation passes does it run
 * the sign-in call inside an operation with loading notification, going to the main screen on
 * success. The Facebook path uses the same operation chain but navigates only when the service
 * reports true. Both operations run under LifecycleCancellationToken, and the sign-up and
 * forgot-password commands only navigate.
 */
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using FluentValidation;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignInApple;
using WelneRo.Framework.Core.Services.Authentication.SignInCredentials;
using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Services;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.TextInput;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.Fields;

namespace WelneRo.BrilaRex.Presentation.ViewModels.SignIn
{
    /// <summary>
    /// Sign-in with e-mail and password, or with Facebook; a signed-in user goes on to the main
    /// screen. Users without an account go on to the sign-up form; a forgotten password opens the
    /// reset dialog.
    /// </summary>
    public class SignInViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler
    {
        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly ISignInCredentialsService _signInCredentialsService;
        private readonly ISignInFacebookService _signInFacebookService;
        private readonly IValidator<SignInViewModel> _validator;

        public SignInViewModel(
            INavigationService navigationService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            ISignInCredentialsService signInCredentialsService,
            IAuthenticationService authenticationService,
            IUserInteractionService userInteractionService,
            ISignInFacebookService signInFacebookService,
            ISignInAppleService signInAppleService,
            IValidator<SignInViewModel> signInViewModelValidator,
            IRecaptchaEnterpriseService recaptchaEnterpriseService,
            IEnvironmentConfig environmentConfig)
        {
            _navigationService = navigationService;
            _operationFactory = operationFactory;
            _signInCredentialsService = signInCredentialsService;
            _signInFacebookService = signInFacebookService;
            _validator = signInViewModelValidator;
        }

        public string Title => Strings.SignIn_Title_Text;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// The key equals the property name that the validator reports through
        /// OverridePropertyName, so the error loop can route messages to this field.
        /// </summary>
        public TextFieldItemViewModel EmailItemViewModel { get; } = new TextFieldItemViewModel(Strings.SignIn_Email_Placeholder_Text)
        {
            Key = nameof(EmailItemViewModel),
            KeyboardType = TextInputKeyboardType.Email
        };

        /// <summary>
        /// IsSecure masks the typed password, and the password keyboard type is requested.
        /// </summary>
        public TextFieldItemViewModel PasswordItemViewModel { get; } = new TextFieldItemViewModel(Strings.SignIn_Password_Placeholder_Text)
        {
            Key = nameof(PasswordItemViewModel),
            IsSecure = true,
            KeyboardType = TextInputKeyboardType.Password
        };

        /// <summary>
        /// GetForAsync wraps the asynchronous method; Facebook sign-in below is wrapped the same
        /// way.
        /// </summary>
        public Command SignInCommand => CommandProvider.GetForAsync(SignInAsync);

        public Command ContinueWithFacebookCommand => CommandProvider.GetForAsync(ContinueWithFacebookAsync);

        public Command NavigateToSignUpCommand => CommandProvider.Get(() => _navigationService.NavigateToSignUp(this));

        public Command NavigateToForgotPasswordCommand => CommandProvider.Get(() => _navigationService.NavigateToForgotPassword(this));

        public void HandleResult(ResultCode resultCode, Result result)
        {
        }

        /// <summary>
        /// Each field shows its own first error; nothing is sent while any field is wrong.
        /// </summary>
        private async Task SignInAsync()
        {
            EmailItemViewModel.Value = EmailItemViewModel.Value?.Trim();
            var validation = _validator.Validate(this);
            // Both errors are cleared first, so messages from an earlier attempt disappear and the
            // ??= below can keep the first new one.
            EmailItemViewModel.Error = null;
            PasswordItemViewModel.Error = null;
            foreach (var error in validation.Errors)
            {
                if (error.PropertyName == nameof(EmailItemViewModel))
                {
                    // ??= keeps the first message per field. The e-mail rule stops at its first
                    // failure, so it yields at most one message anyway.
                    EmailItemViewModel.Error ??= error.ErrorMessage;
                }
                else if (error.PropertyName == nameof(PasswordItemViewModel))
                {
                    PasswordItemViewModel.Error ??= error.ErrorMessage;
                }
            }

            // Errors are written before this check, so invalid input shows its messages and no
            // request is made.
            if (!validation.IsValid)
            {
                return;
            }

            // The values sent are the ones just validated, with the e-mail already trimmed.
            var credentials = new SignInCredentialsBase(EmailItemViewModel.Value, PasswordItemViewModel.Value);
            // The expression gets the token of ExecuteAsync, which is LifecycleCancellationToken.
            // The main screen is opened only from OnSuccess.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => _signInCredentialsService.SignInCredentialsAsync(credentials, token))
                .OnSuccess(() => _navigationService.NavigateToMain(this))
                .ExecuteAsync(LifecycleCancellationToken);
        }

        /// <summary>
        /// A cancelled Facebook login reports false and leaves the user on this screen.
        /// </summary>
        private async Task ContinueWithFacebookAsync()
        {
            // The Facebook service result is a flag rather than a fixed outcome, so OnSuccess
            // checks it before navigating.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => _signInFacebookService.SignInFacebookAsync(cancellationToken: token))
                .OnSuccess(signedIn =>
                {
                    if (signedIn)
                    {
                        _navigationService.NavigateToMain(this);
                    }
                })
                .ExecuteAsync(LifecycleCancellationToken);
        }
    }
}
