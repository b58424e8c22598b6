/*
 * Backs the screen where a user picks how to authorize: go to the sign-up form, or log in with
 * Facebook or Apple. InitializeAsync takes the display mode from the parameters and fills the
 * title, subtitle and button text from it. The Facebook and Apple commands both run their login
 * through an operation from the operation factory, with a loading notification. Their results
 * share two handlers: a true result navigates home, and a ValidationException carrying the social
 * sign-up validation code opens sign-up, prefilled from the exception's additional data. Any other
 * validation error is marked unhandled.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Facebook;
using WelneRo.ZalnoRel.Application.Services.Apple;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.Services.Models;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.SignUp;
using SignUpParameters = WelneRo.ZalnoRel.Presentation.ViewModels.SignUp.SignUpParameters;
using FlexiMvvm.Operations;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models;
using Microsoft.Extensions.Logging;
using ActivityIndicatorViewModel = WelneRo.Framework.Views.ActivityIndicatorViewModel;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.AuthorizationType
{
    public class AuthorizationTypeViewModel : LifecycleViewModelBase<AuthorizationTypeParameters>
    {
        private readonly INavigationService _navigationService;
        private readonly IFacebookService _facebookService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IAppleSignInService _appleSignInService;
        private readonly ILogger _logger;
        private AuthorizationTypeDisplayMode _displayMode;
        private string _title;
        private string _subtitle;
        private string _authorizeButtonName;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Dependencies are stored as given, with no null checks; appleSignInService may be omitted
        /// and then stays null.
        /// </summary>
        public AuthorizationTypeViewModel(INavigationService navigationService, 
            IFacebookService facebookService,
            IAuthenticationService authenticationService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IAppleSignInService appleSignInService = null)
        {
            _navigationService = navigationService;
            _facebookService = facebookService;
            _authenticationService = authenticationService;
            _operationFactory = operationFactory;
            // The logger's category is this view model type; it is used only to record Facebook
            // logout failures.
            _logger = loggerFactory.CreateLogger<AuthorizationTypeViewModel>();
            _appleSignInService = appleSignInService;
        }

        /// <summary>
        /// Commands come from CommandProvider on each get; the async variants wrap the methods that
        /// start an operation.
        /// </summary>
        public Command ContinueWithFacebookCommand => CommandProvider.GetForAsync(ContinueWithFacebookAsync);
        public Command SignUpWithAppleCommand => CommandProvider.GetForAsync(SignUpWithAppleAsync);
        public Command AuthorizeCommand => CommandProvider.Get(NavigateToSignUp);
        public Command BackCommand => CommandProvider.Get(NavigateBack);

        /// <summary>
        /// The setter raises change notifications for AuthorizeCommand as well as DisplayMode, so
        /// bindings that read the command are refreshed when the mode changes; assigning the same
        /// value raises nothing.
        /// </summary>
        private AuthorizationTypeDisplayMode DisplayMode
        {
            get { return _displayMode; }
            set
            {
                if (_displayMode == value)
                    return;

                _displayMode = value;

                RaisePropertyChanged(nameof(AuthorizeCommand));
                RaisePropertyChanged(nameof(DisplayMode));
            }
        }

        /// <summary>
        /// Title, Subtitle and AuthorizeButtonName are set only from SetupDisplayedData; each
        /// setter skips the notification when the value is unchanged.
        /// </summary>
        public string Title
        {
            get { return _title; }
            private set
            {
                if (_title == value)
                    return;

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public string Subtitle
        {
            get { return _subtitle; }
            private set
            {
                if (_subtitle == value)
                    return;

                _subtitle = value;
                RaisePropertyChanged(nameof(Subtitle));
            }
        }

        public string AuthorizeButtonName
        {
            get { return _authorizeButtonName; }
            private set
            {
                if (_authorizeButtonName == value)
                    return;

                _authorizeButtonName = value;
                RaisePropertyChanged(nameof(AuthorizeButtonName));
            }
        }
        
        /// <summary>
        /// The base initialization runs first, then the mode is read from the parameters, so
        /// parameters must not be null.
        /// </summary>
        public override async Task InitializeAsync(AuthorizationTypeParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            DisplayMode = parameters.DisplayMode;
            SetupDisplayedData(DisplayMode);
        }

        private void SetupDisplayedData(AuthorizationTypeDisplayMode displayMode)
        {
            // The button text is the same in every mode; only the title and subtitle vary.
            AuthorizeButtonName = Strings.AuthorizationType_SignUp_Button;

            // A mode other than SignUp or Transfer leaves Title and Subtitle at their previous
            // values, which are null on first initialization.
            switch (displayMode)
            {
                case AuthorizationTypeDisplayMode.SignUp:
                    Title = Strings.SignUp_Header;
                    Subtitle = Strings.Welcome_Subheader;
                    break;
                case AuthorizationTypeDisplayMode.Transfer:
                    Title = Strings.AuthorizationType_Transfer_Title;
                    Subtitle = Strings.AuthorizationType_Transfer_Subtitle;
                    break;
            }
        }

        private void NavigateToSignUp()
        {
            // The boolean tells analytics whether the screen is in Transfer mode.
            Analytics.Current.TrackSignUp(Strings.Welcome_SignUp_Button, DisplayMode == AuthorizationTypeDisplayMode.Transfer);

            //it is optional to pass SignUpParameters
            _navigationService.NavigateToSignUp(this, null);
        }

        private async Task ContinueWithFacebookAsync()
        {
            // Success passes the boolean from LoginWithFacebookAsync to HandleSocialSuccessLogin.
            // A ValidationException thrown during login, including by the backend social login,
            // goes to HandleSocialError.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(LoginWithFacebookAsync)
                .OnSuccess(HandleSocialSuccessLogin)
                .OnError<ValidationException>(HandleSocialError)
                .ExecuteAsync();
        }

        private async Task<bool> LoginWithFacebookAsync(CancellationToken cancelToken)
        {
            Analytics.Current.TrackSignUp(Strings.Welcome_SignIn_Facebook_Button, DisplayMode == AuthorizationTypeDisplayMode.Transfer);

            // Cancellation is checked only once, before the Facebook login starts.
            cancelToken.ThrowIfCancellationRequested();

            // Both conditions must hold. A successful LoginAsync with IsLoggedIn false still
            // returns false, so the screen stays as it is.
            if (await _facebookService.LoginAsync() && _facebookService.IsLoggedIn())
            {
                // If User is null, the credentials carry a null id and token and are still sent.
                var serviceCredentials = new UserSocialLoginCredentials(_facebookService.User?.UserId,
                    _facebookService.User?.Token, SocialAuthenticationProviders.Facebook);
                await _authenticationService.LoginSocialAsync(serviceCredentials);

                // Logout runs only after the backend login has completed without throwing. A
                // logout failure is logged and swallowed, so the result stays true.
                try
                {
                    await _facebookService.LogoutAsync();
                }
                catch (Exception exception)
                {
                    _logger.LogError(exception, exception.FormatForLog("Failed to logout from facebook service", nameof(LoginWithFacebookAsync)));
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// False means the provider sign-in did not complete, so no navigation happens.
        /// </summary>
        private void HandleSocialSuccessLogin(bool isLoggedIn)
        {
            if (isLoggedIn)
            {
                _navigationService.NavigateToHome();
            }
        }

        private void HandleSocialError(OperationError<ValidationException> error)
        {
            // Only the social sign-up validation code leads to the prefilled sign-up form; any
            // other code falls to the else branch.
            if (ResponseErrorCode.SocialSignUpValidationError.IsError(error.Exception.ErrorCode))
            {
                var exception = error.Exception;

                // A blank or whitespace email, for example "  ", becomes null, so the form gets no
                // email instead of an empty one.
                var emailAddress = string.IsNullOrWhiteSpace(exception.EmailFromAdditionalData())
                    ? null
                    : exception.EmailFromAdditionalData();

                var signUpViewModelParameters = new SignUpParameters()
                {
                    SignUpMode = SignUpMode.Social,
                    FirstName = exception.FirstNameFromAdditionalData(),
                    LastName = exception.LastNameFromAdditionalData(),
                    EmailAddress = emailAddress,
                    PhoneNumber = exception.PhoneFromAdditionalData(),
                    SocialSignInAccessToken = exception.SocialSignInAccessTokenFromAdditionalData(),
                };

                // The pattern match sets DateOfBirth only when a DateTime value is present;
                // otherwise the parameter keeps its default.
                if (exception.DateOfBirthFromAdditionalData() is DateTime dateOfBirth)
                {
                    signUpViewModelParameters.DateOfBirth = dateOfBirth;
                }

                _navigationService.NavigateToSignUp(this, signUpViewModelParameters);
            }
            else
            {
                // Clearing Handled lets the operation treat the error as unhandled instead of
                // silently absorbing it.
                error.Handled = false;
            }
        }


        private async Task SignUpWithAppleAsync()
        {
            // Same pipeline as the Facebook command, with Apple sign-in as the login step and the
            // same success and error handlers.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(LoginWithAppleAsync)
                .OnSuccess(HandleSocialSuccessLogin)
                .OnError<ValidationException>(HandleSocialError)
                .ExecuteAsync();
        }
        
        private async Task<bool> LoginWithAppleAsync(CancellationToken cancelToken)
        {
            cancelToken.ThrowIfCancellationRequested();

            // Returns false when sign-in fails or yields no user, before any backend call is made.
            if (!await _appleSignInService.SignInAsync() || _appleSignInService.AppleUser == null)
                return false;

            // The Apple authorization code goes in the token position, and UpdateProfile is set so
            // the email and names are sent along with the login.
            var credentials = new UserSocialLoginCredentials(
                _appleSignInService.AppleUser.UserId,
                _appleSignInService.AppleUser.AuthorizationCode,
                SocialAuthenticationProviders.Apple)
            {
                Email = _appleSignInService.AppleUser.Email,
                FirstName = _appleSignInService.AppleUser.FirstName,
                LastName = _appleSignInService.AppleUser.LastName,
                UpdateProfile = true
            };
            
            await _authenticationService.LoginSocialAsync(credentials);
            return true;
        }

        private void NavigateBack()
        {
            _navigationService.NavigateBack(this, true);
        }
    }

}
