/*
 * Drives the sign-in screen: an email field, a password field, an inline rejection message, and
 * commands that either send the credentials or start Facebook sign-in. SignInAsync first clears
 * the old message. It then runs Validate, which writes each field's ErrorMessage and raises
 * HighlightInvalidFieldInteraction with the first failing property name. Only a valid form reaches
 * the operation built through the operation factory. Both sign-in paths end in NavigateToHome on
 * success. Credential rejections become LoginInErrorMessage, and every other error is marked
 * unhandled and left to the operation's shared handling.
 */
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using FluentValidation;
using ValidationException = WelneRo.Framework.Core.Exceptions.ValidationException;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignInCredentials;
using WelneRo.Framework.Core.Services.Facebook;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.TextInput;
using WelneRo.Framework.Core.Services.Authentication.SignInApple;
using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;
using WelneRo.Mitenex.Common.Resources;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.Fields;

namespace WelneRo.Mitenex.Presentation.ViewModels.Login
{
    /// <summary>
    /// Sign-in with email and password or with Facebook. The form is checked first: the first
    /// invalid field is highlighted and nothing is sent. A signed-in user lands on the home screen
    /// of a fresh side bar.
    /// </summary>
    public class LoginViewModel : LifecycleViewModel, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler
    {
        private readonly INavigationService _navigationService;
        private readonly ISignInFacebookService _signInFacebookService;
        private readonly ISignInCredentialsService _signInCredentialsService;
        private readonly IOperationFactory _operationFactory;
        private readonly IValidator<LoginViewModel> _validator;
        private readonly ILogger _logger;
        /// <summary>
        /// Null means no message is shown; it is null until the first rejection and is set back to
        /// null at the start of each attempt.
        /// </summary>
        private string _loginInErrorMessage;

        public LoginViewModel(
            INavigationService navigationService,
            ISignInFacebookService signInFacebookService,
            ISignInCredentialsService signInCredentialsService,
            IFacebookService facebookService,
            ISignInAppleService signInAppleService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IValidator<LoginViewModel> validator,
            IUserInteractionService userInteractionService)
        {
            _navigationService = navigationService;
            _signInFacebookService = signInFacebookService;
            _signInCredentialsService = signInCredentialsService;
            _operationFactory = operationFactory;
            _validator = validator;
            // The logger is typed to this class and created once from the factory; here it only
            // records a turned-down credentials sign-in.
            _logger = loggerFactory.CreateLogger<LoginViewModel>();
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public string Title => Strings.Login_Title;

        public TextFieldItemViewModel Email { get; } = new TextFieldItemViewModel(nameof(Email), Strings.Login_Email_Title)
        {
            KeyboardType = TextInputKeyboardType.Email
        };

        public TextFieldItemViewModel Password { get; } = new TextFieldItemViewModel(nameof(Password), Strings.Login_Password_Title)
        {
            IsSecure = true
        };

        /// <summary>
        /// Shown under the fields when the server turns the credentials down.
        /// </summary>
        public string LoginInErrorMessage
        {
            get => _loginInErrorMessage;
            private set
            {
                // Ordinal equality keeps a repeat value from raising PropertyChanged, for example
                // clearing an already null message when a new attempt starts.
                if (string.Equals(_loginInErrorMessage, value, System.StringComparison.Ordinal))
                    return;

                _loginInErrorMessage = value;
                RaisePropertyChanged(nameof(LoginInErrorMessage));
            }
        }

        /// <summary>
        /// Carries the key of the first invalid field, for the view to scroll to.
        /// </summary>
        public Interaction<string> HighlightInvalidFieldInteraction { get; } = new Interaction<string>();

        /// <summary>
        /// Sign-in and Facebook run asynchronously; forgot-password and back call the navigation
        /// service directly, passing this view model as the origin.
        /// </summary>
        public Command SignInCommand => CommandProvider.GetForAsync(SignInAsync, nameof(SignInCommand));

        public Command ContinueWithFacebookCommand => CommandProvider.GetForAsync(ContinueWithFacebookAsync, nameof(ContinueWithFacebookCommand));

        public Command NavigateToForgotPasswordCommand => CommandProvider.Get(() => _navigationService.NavigateToForgotPassword(this), nameof(NavigateToForgotPasswordCommand));

        public Command NavigateBackCommand => CommandProvider.Get(() => _navigationService.NavigateBack(this), nameof(NavigateBackCommand));

        /// <summary>
        /// The forgot-password dialog returns nothing the sign-in form uses.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
        }

        /// <summary>
        /// Sets each field's error from the validator; true when the form is valid.
        /// </summary>
        public bool Validate()
        {
            // The validator checks the whole view model, so its rules see the current Text of both
            // fields at the moment of the call.
            var errors = _validator.Validate(this).Errors;
            // Only these two fields receive an ErrorMessage; an error for any other property still
            // counts as the first invalid one below.
            foreach (var field in new[] { Email, Password })
            {
                // A field is matched when its Key equals an error's PropertyName. With no match it
                // gets null, which clears a message left from an earlier attempt; with several
                // matching errors only the first one's text is shown.
                field.ErrorMessage = errors.FirstOrDefault(error => error.PropertyName == field.Key)?.ErrorMessage;
            }

            // The validator's order decides the highlight: if it reports Password before Email,
            // the view is asked to show Password even though both fields carry messages.
            var firstInvalid = errors.FirstOrDefault();
            if (firstInvalid != null)
            {
                HighlightInvalidFieldInteraction.RaiseRequested(firstInvalid.PropertyName);
            }

            return firstInvalid == null;
        }

        private async Task SignInAsync()
        {
            // Cleared before validation, so a rejection from the last attempt never sits beside
            // fresh field errors.
            LoginInErrorMessage = null;
            if (!Validate())
            {
                // An invalid form returns before any operation is created, so there is no loading
                // notification and no request.
                return;
            }

            // Only this path gets WithLoadingNotification; the Facebook operation below is built
            // without it.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _signInCredentialsService.SignInCredentialsAsync(new SignInCredentialsBase(Email.Text, Password.Text), cancellationToken))
                .OnSuccess(NavigateToHome)
                .OnError<System.Exception>(error =>
                {
                    // Credentials the server turns down show the inline message; any other
                    // failure goes on to the shared error handling.
                    if (error.Exception is InvalidCredentialsException || error.Exception is UnauthorizedResponseException || error.Exception is ValidationException)
                    {
                        _logger.LogInformation("Sign-in turned down.");
                        LoginInErrorMessage = Strings.Login_InvalidCredentials;
                    }
                    else
                    {
                        error.Handled = false;
                    }
                })
                .ExecuteAsync();
        }

        private async Task ContinueWithFacebookAsync()
        {
            // Built with no loading notification and no OnError of its own, so failures reach only
            // the operation's shared error handling.
            await _operationFactory.Create(this)
                .WithExpressionAsync(cancellationToken => _signInFacebookService.SignInFacebookAsync(cancellationToken: cancellationToken))
                .OnSuccess(signedIn =>
                {
                    // A false result leaves the user on the sign-in screen without any message.
                    if (signedIn)
                    {
                        NavigateToHome();
                    }
                })
                .ExecuteAsync();
        }

        private void NavigateToHome()
        {
            // Both sign-in paths end here, and each passes this view model to the navigation
            // service as the origin.
            _navigationService.NavigateToHome(this);
        }
    }
}
