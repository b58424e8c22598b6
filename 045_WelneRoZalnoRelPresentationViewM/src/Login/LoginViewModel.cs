/*
 * Drives a sign-in screen with three routes: email and password, Facebook and Apple. Each command
 * runs its work through an operation built by the operation factory. That operation's success
 * handler navigates home, and its error handlers either show feedback on this screen or mark the
 * error unhandled. The password route checks the two bound fields locally first and shows rejected
 * credentials through IsErrorVisible, which any later edit of either field clears. The social
 * routes get an identity from the platform service and log in to the backend with it; a social
 * sign-up validation error opens sign-up, prefilled from the error's additional data.
 */
using WelneRo.ZalnoRel.Application.Utils;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Facebook;
using WelneRo.ZalnoRel.Application.Services.Apple;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.Services.Models;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared;
using WelneRo.ZalnoRel.Presentation.ViewModels.SignUp;
using SignUpParameters = WelneRo.ZalnoRel.Presentation.ViewModels.SignUp.SignUpParameters;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using System.Threading;
using System.Threading.Tasks;
using System;
using FlexiMvvm.Operations;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Login
{
    public class LoginViewModel : LifecycleViewModel, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IFacebookService _facebookService;
        /// <summary>
        /// Optional in the constructor, but the Apple sign-in command dereferences it, so that
        /// command may run only when an instance was supplied.
        /// </summary>
        private readonly IAppleSignInService? _appleSignInService;

        private string? _login;
        private string? _password;
        private string? _loginError;
        private string? _passwordError;
        /// <summary>
        /// Backs IsErrorVisible; it becomes true after the backend rejects the entered credentials.
        /// </summary>
        private bool _problemWithEmailAndPass;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; }
            = new ActivityIndicatorViewModel();

        public LoginViewModel(
            INavigationService navigationService,
            IAuthenticationService authenticationService,
            IOperationFactory operationFactory,
            IFacebookService facebookService,
            IAppleSignInService? appleSignInService = null)
        {
            _navigationService = navigationService;
            _authenticationService = authenticationService;
            _operationFactory = operationFactory;
            _facebookService = facebookService;
            _appleSignInService = appleSignInService;
        }

        public Command ContinueWithFacebookCommand => CommandProvider.GetForAsync(ContinueWithFacebookAsync);

        public Command SingInWithAppleCommand => CommandProvider.GetForAsync(SignInWithAppleAsync);
        
        public Command LoginCommand => CommandProvider.GetForAsync(LoginActionAsync);

        public Command ForgotPasswordCommand => CommandProvider.Get(ForgotPasswordAction);
        
        public Command BackCommand => CommandProvider.Get(NavigateBack);

        public string? Login
        {
            get => _login;
            set
            {
                if (string.Equals(_login, value, StringComparison.Ordinal))
                {
                    return;
                }

                _login = value;
                RaisePropertyChanged(nameof(Login));
                // Editing the email hides the credentials error, so a stale message does not stay
                // next to changed input.
                IsErrorVisible = false;
            }
        }

        public string? Password
        {
            get => _password;
            set
            {
                if (string.Equals(_password, value, StringComparison.Ordinal))
                {
                    return;
                }

                _password = value;
                RaisePropertyChanged(nameof(Password));
                // As with Login, any edit of the password hides the credentials error.
                IsErrorVisible = false;
            }
        }

        /// <summary>
        /// Set only by LoginActionAsync; an empty string means the field has no error.
        /// </summary>
        public string? LoginError
        {
            get => _loginError;
            private set
            {
                if (string.Equals(_loginError, value, StringComparison.Ordinal))
                {
                    return;
                }

                _loginError = value;
                RaisePropertyChanged(nameof(LoginError));
            }
        }

        public string? PasswordError
        {
            get => _passwordError;
            private set
            {
                if (string.Equals(_passwordError, value, StringComparison.Ordinal))
                {
                    return;
                }

                _passwordError = value;
                RaisePropertyChanged(nameof(PasswordError));
            }
        }

        public bool IsErrorVisible
        {
            get => _problemWithEmailAndPass;
            private set
            {
                if (_problemWithEmailAndPass == value)
                {
                    return;
                }

                _problemWithEmailAndPass = value;
                RaisePropertyChanged(nameof(IsErrorVisible));
            }
        }

        private async Task LoginActionAsync()
        {
            // Clears both messages first so errors from a previous attempt cannot block this one;
            // the check below relies on them being empty unless set in this call.
            LoginError = string.Empty;
            PasswordError = string.Empty;

            if (string.IsNullOrWhiteSpace(Login))
            {
                LoginError = Strings.Login_InvalidCredentials_Text;
            }

            if (string.IsNullOrWhiteSpace(Password))
            {
                PasswordError = Strings.Login_InvalidCredentials_Text;
            }

            // If either field fails, the method stops here, so the service is called only with two
            // non-blank values.
            if (!string.IsNullOrEmpty(LoginError) || !string.IsNullOrEmpty(PasswordError))
            {
                return;
            }

            // The null-forgiving operators hold because both values passed the whitespace checks
            // above.
            var userCredentials = new UserLoginCredentials(Login!, Password!);
            
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancelToken => _authenticationService.LoginAsync(userCredentials))
                .OnSuccess(OnLoginSuccess)
                .OnError<Exception>(e =>
                {
                    // Rejected credentials and validation failures become the inline error; every
                    // other exception is marked unhandled and left to handling outside this
                    // method.
                    if (e.Exception is InvalidCredentialsException || e.Exception is ValidationException)
                    {
                        IsErrorVisible = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                })
                .ExecuteAsync();
        }

        private void OnLoginSuccess()
        {
            // The login is tracked before navigating home.
            Analytics.Current.TrackLogin(Strings.Login_Login_Button);
            _navigationService.NavigateToHome();
        }

        private void ForgotPasswordAction()
        {
            Analytics.Current.TrackForgotPassword(Strings.Login_ForgotPassword_Button);
            _navigationService.NavigateToForgotPassword(this);
        }

        private void NavigateBack()
        {
            _navigationService.NavigateBack(this, animated: true);
        }

        /// <summary>
        /// Unlike the password route, no loading notification is attached, and only
        /// ValidationException gets a handler.
        /// </summary>
        private async Task ContinueWithFacebookAsync()
        {
            await _operationFactory.Create(this)
                .WithExpressionAsync(LoginWithFacebookAsync)
                .OnSuccess(HandleSocialSuccessLogin)
                .OnError<ValidationException>(HandleSocialError)
                .ExecuteAsync();
        }

        private async Task SignInWithAppleAsync()
        {
            await _operationFactory.Create(this)
                .WithExpressionAsync(LoginWithAppleAsync)
                .OnSuccess(HandleSocialSuccessLogin)
                .OnError<ValidationException>(HandleSocialError)
                .ExecuteAsync();
        }

        /// <summary>
        /// Returns true only when the Facebook login succeeded, a Facebook session exists and the
        /// backend login completed. False means the user did not finish Facebook login, and the
        /// screen stays as it is.
        /// </summary>
        private async Task<bool> LoginWithFacebookAsync(CancellationToken cancelToken)
        {
            Analytics.Current.TrackSignIn(Strings.Welcome_SignIn_Facebook_Button);

            // This is checked before the external login starts, so a cancelled operation never
            // begins the Facebook login.
            cancelToken.ThrowIfCancellationRequested();

            bool fbInitialized = await _facebookService.LoginAsync();
            if (fbInitialized && _facebookService.IsLoggedIn())
            {
                var userCredentials = new UserSocialLoginCredentials(
                    _facebookService.User?.UserId,
                    _facebookService.User?.Token,
                    SocialAuthenticationProviders.Facebook);

                await _authenticationService.LoginSocialAsync(userCredentials);

                // The Facebook session is ended after the backend login, and a failure here is
                // swallowed so it cannot turn a completed login into an error. If LoginSocialAsync
                // throws, this logout is not reached.
                try
                {
                    await _facebookService.LogoutAsync();
                }
                catch
                {
                    // Do Nothing
                }

                return true;
            }

            return false;
        }

        private async Task<bool> LoginWithAppleAsync(CancellationToken cancelToken)
        {
            cancelToken.ThrowIfCancellationRequested();

            // The null-forgiving operator relies on the service having been passed to the
            // constructor.
            var appleSignInResult = await _appleSignInService!.SignInAsync();
            
            // A failed sign-in or a missing user returns false, so no navigation happens.
            if (!appleSignInResult || _appleSignInService.AppleUser == null)
            {
                return false;
            }

            // Unlike Facebook, Apple sends the authorization code in the token position and adds
            // email and names, with UpdateProfile set.
            var userCredentials = new UserSocialLoginCredentials(
                _appleSignInService.AppleUser.UserId,
                _appleSignInService.AppleUser.AuthorizationCode,
                SocialAuthenticationProviders.Apple)
            {
                Email = _appleSignInService.AppleUser.Email,
                FirstName = _appleSignInService.AppleUser.FirstName,
                LastName = _appleSignInService.AppleUser.LastName,
                UpdateProfile = true
            };

            await _authenticationService.LoginSocialAsync(userCredentials);
            return true;
        }
        
        /// <summary>
        /// Receives the result of either social login; false leaves the user on this screen.
        /// </summary>
        private void HandleSocialSuccessLogin(bool socialLoggedIn)
        {
            if (socialLoggedIn)
            {
                _navigationService.NavigateToHome();
            }
        }

        /// <summary>
        /// Only the social sign-up validation code leads to sign-up; any other ValidationException
        /// is marked unhandled.
        /// </summary>
        private void HandleSocialError(OperationError<ValidationException> error)
        {
            if (ResponseErrorCode.SocialSignUpValidationError.IsError(error.Exception.ErrorCode))
            {
                var validationException = error.Exception;
                // A blank email from the error data is passed as null rather than as an empty or
                // whitespace string.
                string? email = string.IsNullOrWhiteSpace(validationException.EmailFromAdditionalData())
                    ? null
                    : validationException.EmailFromAdditionalData();

                var parameters = new SignUpParameters
                {
                    SignUpMode = SignUpMode.Social,
                    FirstName = validationException.FirstNameFromAdditionalData(),
                    LastName = validationException.LastNameFromAdditionalData(),
                    EmailAddress = email,
                    PhoneNumber = validationException.PhoneFromAdditionalData(),
                    SocialSignInAccessToken = validationException.SocialSignInAccessTokenFromAdditionalData()
                };

                // Date of birth is assigned only when present, so otherwise the parameters keep
                // their default.
                DateTime? dateOfBirthValue = validationException.DateOfBirthFromAdditionalData();
                if (dateOfBirthValue.HasValue)
                {
                    parameters.DateOfBirth = dateOfBirthValue.Value;
                }

                _navigationService.NavigateToSignUp(
                    this,
                    parameters
                );
            }
            else
            {
                error.Handled = false;
            }
        }
    }
}
