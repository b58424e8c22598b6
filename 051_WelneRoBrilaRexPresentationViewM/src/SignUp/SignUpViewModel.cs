/*
 * Runs the sign-up screen. Its field item view models hold what the user types, and SignUp checks
 * those fields before anything else happens. After the fields pass, it runs a reCAPTCHA check and
 * then sends the request through one of three services: manual sign-up, Apple completion, or
 * Facebook sign-in. Validation results flow through the Errors dictionary into each field's Error.
 * CanExecuteSignUp and ActivityIndicatorViewModel.IsLoading gate the sign-up and back commands
 * while a request runs. Initialize must run first, because it sets the social mode, prefills the
 * fields and picks the title that the later steps rely on. A successful request leads to
 * onboarding, or to a logout if the view model's lifecycle has already been cancelled.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PropertyChanged;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using Microsoft.Extensions.Logging;
using FluentValidation;
using FlexiMvvm.Operations;
using FlexiMvvm.Validation;
using WelneRo.Framework;
using Analytics = WelneRo.Framework.Application.Analytics.Analytics;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.Apple;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignInApple;
using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;
using WelneRo.Framework.Core.Services.Authentication.SignUp;
using WelneRo.Framework.Core.Services.Facebook;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Services;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.DatePicker;
using WelneRo.Framework.Views.TextInput;
using WelneRo.BrilaRex.Application;
using WelneRo.BrilaRex.Application.Services.Authentication.SignInApple;
using WelneRo.BrilaRex.Application.Services.Authentication.SignInFacebook;
using WelneRo.BrilaRex.Application.Services.LinksOut;
using WelneRo.BrilaRex.Application.Utils;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.Fields;
using WelneRo.Framework.Core.Services.FreedomPay.Command.Requests;
using WelneRo.Framework.Application.Services.UserInteraction;
using IValidator = FluentValidation.IValidator;
using ValidationException = WelneRo.Framework.Core.Exceptions.ValidationException;
using WelneRo.BrilaRex.Common.Resources;
using TextInputKeyboardType = WelneRo.Framework.Views.TextInput.TextInputKeyboardType;

namespace WelneRo.BrilaRex.Presentation.ViewModels.SignUp
{
    [AddINotifyPropertyChangedInterface]
    public class SignUpViewModel : LifecycleViewModelBase<SignUpParameters>, IViewModelWithLoadingStatus, IValidatableViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;
        private readonly ISignUpService _signUpService;
        private readonly IFacebookService _facebookService;
        private readonly ISignInFacebookService _signInFacebookService;
        private readonly IAppleService _appleService;
        private readonly ISignInAppleService _signInAppleService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IViewModelValidator<SignUpViewModel> _validator;
        private readonly ILinkOutService _linkOutService;
        private readonly IFieldsValidationMediator _fieldsValidationMediator;
        private readonly IUserInteractionService _userInteractionService;
        /// <summary>
        /// Only SignUp uses this, to initialise the reCAPTCHA client on iOS, fetch a token and
        /// validate it.
        /// </summary>
        public readonly IRecaptchaEnterpriseService RecaptchaEnterpriseService;
        /// <summary>
        /// Only supplies the reCAPTCHA API key used by the iOS initialisation path in SignUp.
        /// </summary>
        public readonly IEnvironmentConfig _environmentConfig;

        /// <summary>
        /// SignUp sets IsLoading around the captcha steps and clears it again in its finally block.
        /// CanNavigateBack reads it, so back navigation is blocked while a captcha check is in
        /// progress.
        /// </summary>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public SignUpViewModel(
            INavigationService navigationService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            ISignUpService signUpService,
            IFacebookService facebookService,
            ISignInFacebookService signInFacebookService,
            IAppleService appleService,
            ISignInAppleService signInAppleService,
            IAuthenticationService authenticationService,
            ILinkOutService linkOutService,
            IFieldsValidationMediator fieldsValidationMediator,
            IUserInteractionService userInteractionService,
            FluentValidation.IValidator<SignUpViewModel> validator,
            IRecaptchaEnterpriseService recaptchaEnterpriseService,
            IEnvironmentConfig environmentConfig
        )
        {
            _navigationService = navigationService;
            _operationFactory = operationFactory;
            _signUpService = signUpService;
            _facebookService = facebookService;
            _signInFacebookService = signInFacebookService;
            _appleService = appleService;
            _signInAppleService = signInAppleService;
            _authenticationService = authenticationService;
            _linkOutService = linkOutService;
            _fieldsValidationMediator = fieldsValidationMediator;
            _userInteractionService = userInteractionService;
            _logger = loggerFactory.CreateLogger<SignUpViewModel>();
            // Wraps the injected FluentValidation validator so that GetIsFieldsInputValid can
            // validate this whole view model in a single call.
            _validator = new ViewModelValidator<SignUpViewModel>(validator);
            RecaptchaEnterpriseService = recaptchaEnterpriseService;
            _environmentConfig = environmentConfig;
        }

        /// <summary>
        /// Read by SignUpCommand's can-execute lambda. The setter also raises a change for
        /// SignUpCommand, so bound buttons pick up the new enabled state.
        /// </summary>
        bool CanExecuteSignUp
        {
            get => _canExecuteSignUp;
            set
            {
                if (_canExecuteSignUp == value)
                {
                    return;
                }

                _canExecuteSignUp = value;
                RaisePropertyChanged(nameof(SignUpCommand));
                RaisePropertyChanged(nameof(CanExecuteSignUp));
            }
        }

        /// <summary>
        /// Starts as true so the sign-up button is enabled before the first attempt.
        /// </summary>
        bool _canExecuteSignUp = true;

        public string Title
        {
            get => _title;
            set
            {
                if (String.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged();
            }
        }

        string _title;

        public string SocialHeader => Strings.SignUp_Social_Header;

        public string SocialDescription => Strings.SignUp_Social_Description;

        /// <summary>
        /// Set once in Initialize from the parameters' SignUpMode. SignUp then uses it to choose
        /// between the social and manual requests, and every analytics call reports it.
        /// </summary>
        public bool IsSocialSignUp
        {
            get => _isSocialSignUp;
            set
            {
                if (_isSocialSignUp == value)
                {
                    return;
                }

                _isSocialSignUp = value;
                RaisePropertyChanged();
            }
        }

        bool _isSocialSignUp;

        /// <summary>
        /// Holds the token passed in through SignUpParameters. Only CompleteSocialSignUpAsync uses
        /// it, when it finishes an Apple sign-up.
        /// </summary>
        string SocialSignInAccessToken
        {
            get => _socialSignInAccessToken;
            set
            {
                if (String.Equals(_socialSignInAccessToken, value, StringComparison.Ordinal))
                {
                    return;
                }

                _socialSignInAccessToken = value;
                RaisePropertyChanged();
            }
        }

        string _socialSignInAccessToken;

        /// <summary>
        /// Only Initialize changes this, and only to false, when an Apple user already supplied
        /// both a first and a last name.
        /// </summary>
        public bool AllowFirstAndLastNameUpdate
        {
            get => _allowFirstAndLastNameUpdate;
            private set
            {
                if (_allowFirstAndLastNameUpdate == value)
                {
                    return;
                }

                _allowFirstAndLastNameUpdate = value;
                RaisePropertyChanged();
            }
        }

        bool _allowFirstAndLastNameUpdate = true;

        /// <summary>
        /// The Key values set below match the nameof keys that GetIsFieldsInputValid looks up in
        /// Errors, so a field's Key must stay in step with those lookups.
        /// </summary>
        public TextFieldItemViewModel FirstNameItemViewModel { get; } =
            new TextFieldItemViewModel(Strings.SignUp_FirstName_Placeholder_Text,
                                       Strings.SignUp_FirstName_Helper_Text)
        {
            Key = nameof(FirstNameItemViewModel),
            KeyboardType = TextInputKeyboardType.Default,
            MaxCaracters = 36
        };

        public TextFieldItemViewModel LastNameItemViewModel { get; } =
            new TextFieldItemViewModel(Strings.SignUp_LastName_Placeholder_Text,
                                       Strings.SignUp_LastName_Helper_Text)
        {
            Key = nameof(LastNameItemViewModel),
            KeyboardType = TextInputKeyboardType.Default,
            MaxCaracters = 36
        };

        /// <summary>
        /// The raw value may contain formatting. CleanPhoneNumber derives the value that is
        /// actually sent.
        /// </summary>
        public TextFieldItemViewModel PhoneNumberItemViewModel { get; } =
            new TextFieldItemViewModel(Strings.SignUp_PhoneNumber_Placeholder_Text,
                                       Strings.SignUp_PhoneNumber_Helper_Text)
        {
            Key = nameof(PhoneNumberItemViewModel),
            KeyboardType = TextInputKeyboardType.Phone,
            MaxCaracters = 17
        };

        public TextFieldItemViewModel EmailItemViewModel { get; } =
            new TextFieldItemViewModel(Strings.SignUp_Email_Placeholder_Text)
            {
                Key = nameof(EmailItemViewModel),
                KeyboardType = TextInputKeyboardType.Email,
                MaxCaracters = 128,
            };

        public TextFieldItemViewModel PasswordItemViewModel { get; } =
            new TextFieldItemViewModel(Strings.SignUp_Password_Placeholder_Text,
                                       Strings.SignUp_Password_Helper_Text)
            {
                Key = nameof(PasswordItemViewModel),
                IsSecure = true,
                KeyboardType = TextInputKeyboardType.Password,
            };

        public TextFieldItemViewModel ConfirmPasswordItemViewModel { get; } =
            new TextFieldItemViewModel(Strings.SignUp_ConfirmPassword_Placeholder_Text,
                                       Strings.SignUp_Confirm_Password_Helper_Text)
            {
                Key = nameof(ConfirmPasswordItemViewModel),
                IsSecure = true,
                KeyboardType = TextInputKeyboardType.Password,
            };

        /// <summary>
        /// The default date is taken when the view model is built: built today, it is the same day
        /// eighteen years earlier. Initialize overwrites it whenever parameters are supplied.
        /// </summary>
        public DateFieldItemViewModel BirthdateItemViewModel { get; } =
            new DateFieldItemViewModel(Strings.SignUp_Birthdate_Placeholder_Text,
                                       Strings.SignUp_Birthdate_Helper_Text,
                                       DateTime.Now.AddYears(-18))
            {
                Key = nameof(BirthdateItemViewModel),
                KeyboardType = TextInputKeyboardType.Default,
                PickerMode = DatePickerMode.DayMonthYear,
            };

        /// <summary>
        /// Blocks back navigation while the activity indicator is loading.
        /// </summary>
        bool CanNavigateBack => !ActivityIndicatorViewModel.IsLoading;

        /// <summary>
        /// Computed again on each read from the phone field's current value. Both user-info
        /// builders send this value, not the raw field value.
        /// </summary>
        public string CleanPhoneNumber => PhoneNumberFormatter.CleanFormattedPhone(PhoneNumberItemViewModel.Value);

        /// <summary>
        /// Sent as the invite code in every sign-up path. GetInvalidFieldNames leaves it out, so an
        /// invite-code error never appears in the failure analytics list.
        /// </summary>
        public TextFieldItemViewModel InviteCodeItemViewModel { get; } = new TextFieldItemViewModel(Strings.SignUp_Referral_Placeholder_Text)
        {
            Key = nameof(InviteCodeItemViewModel),
            KeyboardType = TextInputKeyboardType.Default,
        };

        public bool IsReceiveEmailNotification
        {
            get => _isReceiveEmailNotification;
            set
            {
                if (_isReceiveEmailNotification == value)
                {
                    return;
                }

                _isReceiveEmailNotification = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Email notifications start switched on. CleanEntries switches them off.
        /// </summary>
        bool _isReceiveEmailNotification = true;

        public string EmailNotificationsHelperText => Strings.SignUp_EmailNotifications_Helper_Text;

        public bool IsReceiveSmsNotification
        {
            get => _isReceiveSmsNotification;
            set
            {
                if (_isReceiveSmsNotification == value)
                {
                    return;
                }

                _isReceiveSmsNotification = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// SMS notifications start switched off.
        /// </summary>
        bool _isReceiveSmsNotification;

        public bool IsTermsAndConditionAccepted
        {
            get => _isTermsAndConditionAccepted;
            set
            {
                if (_isTermsAndConditionAccepted == value)
                {
                    return;
                }

                _isTermsAndConditionAccepted = value;
                RaisePropertyChanged();
            }
        }

        bool _isTermsAndConditionAccepted;

        public bool IsTermsAndConditionAcceptedValid
        {
            get => _isTermsAndConditionAcceptedValid;
            set
            {
                if (_isTermsAndConditionAcceptedValid == value)
                {
                    return;
                }

                _isTermsAndConditionAcceptedValid = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Starts as true so no terms error is shown before the first submit. GetIsFieldsInputValid
        /// copies the acceptance flag into this on each attempt.
        /// </summary>
        bool _isTermsAndConditionAcceptedValid = true;

        /// <summary>
        /// Maps each field's Key name to its current validation message. GetIsFieldsInputValid
        /// reads it after validation, and a missing key gives a null error.
        /// </summary>
        public ObservableDictionary<string, string> Errors { get; } = new ObservableDictionary<string, string>();

        /// <summary>
        /// Can execute only while CanNavigateBack is true, that is, while nothing is loading.
        /// </summary>
        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack, () => CanNavigateBack);

        public Command ShowTermsAndConditionsCommand => CommandProvider.GetForAsync(ShowTermsAndConditionsAsync);

        public Command ShowPrivacyPolicyCommand => CommandProvider.GetForAsync(ShowPrivacyPolicyAsync);

        public Command ShowConsumerPrivacyActCommand => CommandProvider.GetForAsync(ShowConsumerPrivacyActAsync);

        public Command ShowDoNotSellInfoCommand => CommandProvider.GetForAsync(ShowDoNotSellInfoAsync);

        /// <summary>
        /// The command parameter is the platform name that SignUp uses to pick its captcha path.
        /// The can-execute lambda ignores it and checks only CanExecuteSignUp.
        /// </summary>
        public Command<string> SignUpCommand => CommandProvider.GetForAsync<string>(SignUp, (Platform) => CanExecuteSignUp);

        /// <summary>
        /// Raised after local validation fails and after each server-side validation error, so the
        /// view can react to the changed field errors.
        /// </summary>
        public Interaction FieldsValidationErrorChanged => _fieldsValidationMediator.FieldsValidationErrorChanged;

        /// <summary>
        /// When parameters is null, every field keeps its default, social mode stays off, and the
        /// title becomes the manual one.
        /// </summary>
        public override void Initialize(SignUpParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);

            if (parameters != null)
            {
                // Copies the mode and prefill values into the fields before the Apple check below,
                // because that check reads the name fields.
                IsSocialSignUp = parameters.SignUpMode == SignUpMode.Social;
                FirstNameItemViewModel.Value = parameters.FirstName;
                LastNameItemViewModel.Value = parameters.LastName;
                PhoneNumberItemViewModel.Value = parameters.PhoneNumber;
                EmailItemViewModel.Value = parameters.EmailAddress;
                SocialSignInAccessToken = parameters.SocialSignInAccessToken;
                BirthdateItemViewModel.Value = parameters.DateOfBirth;

                // For example, an Apple user with both names filled locks the name fields. The
                // same user with an empty last name leaves them editable.
                if (IsSocialSignUp)
                {
                    // Apple user profile is available only during first sign up.
                    // Allow updating of the FirstName and LastName entries only during first sign up.
                    if (_appleService?.User != null
                        && !String.IsNullOrEmpty(FirstNameItemViewModel.Value)
                        && !String.IsNullOrEmpty(LastNameItemViewModel.Value))
                    {
                        AllowFirstAndLastNameUpdate = false;
                    }
                }
            }

            // Social mode with an Apple user gets the Apple title. Social mode without one gets
            // the Facebook title. Any other mode gets the manual title.
            Title = IsSocialSignUp
                ? _appleService?.User is not null
                    ? Strings.SignUp_Apple_Title
                    : Strings.SignUp_Facebook_Title
                : Strings.SignUp_Title_Text;
        }

        /// <summary>
        /// The analytics event is recorded only after the link call completes. If the link call
        /// throws, nothing is tracked.
        /// </summary>
        private async Task ShowTermsAndConditionsAsync()
        {
            await _linkOutService.ShowTermsAndConditionsAsync();
            Analytics.Current.TrackSignUpLink(IsSocialSignUp, "terms_and_conditions");
        }

        private async Task ShowPrivacyPolicyAsync()
        {
            await _linkOutService.ShowPrivacyPolicyAsync();
            Analytics.Current.TrackSignUpLink(IsSocialSignUp, "privacy_policy");
        }

        private async Task ShowConsumerPrivacyActAsync()
        {
            await _linkOutService.ShowCaliforniaPrivacyNoticeAsync();
            Analytics.Current.TrackSignUpLink(IsSocialSignUp, "consumer_privacy");
        }

        /// <summary>
        /// Unlike the other three link commands, this one records no analytics event.
        /// </summary>
        private async Task ShowDoNotSellInfoAsync()
        {
            await _linkOutService.ShowDoNotSellPersonalInformationAsync();
        }

        /// <summary>
        /// Runs in this order: lock the button, check the local fields, check the captcha, then
        /// send the request to the matching service. The finally block always clears loading and
        /// re-enables the button, whichever path ends the attempt, including the ones where
        /// CleanEntries runs or an exception is caught.
        /// </summary>
        private async Task SignUp(string platform)
        {
            try
            {
                // Disables SignUpCommand so repeated taps cannot start overlapping attempts.
                CanExecuteSignUp = false;
                // Clears the previous attempt's terms error so the validation below decides it
                // again.
                IsTermsAndConditionAcceptedValid = true;
                // Trims the email before validation so surrounding spaces neither fail validation
                // nor reach the service. A null value stays null.
                EmailItemViewModel.Value = EmailItemViewModel.Value?.Trim();


                // Fails when the validator reports errors or when the terms are not accepted.
                // Either way no captcha or network call is made.
                if (GetIsFieldsInputValid())
                {
                    // Both values start empty or false, so every path below that cannot obtain or
                    // validate a token ends in the not-validated branch.
                    string session = null;
                    bool isCaptchaValidated = false;
                    {
                        // Shows the activity indicator only for the captcha steps. The operations
                        // that follow add their own loading notification.
                        ActivityIndicatorViewModel.IsLoading = true;
                        // Only the exact string "ios" takes this path, which initialises the
                        // client with the configured API key first. Any other platform string goes
                        // straight to fetching a token.
                        if (platform == "ios")
                        {
                            if (await RecaptchaEnterpriseService.InitAsync(_environmentConfig.RecaptchaConfig.ApiKey))
                            {
                                session = await RecaptchaEnterpriseService.GetReCaptchaToken();
                                CaptchaValidationRequest request = new CaptchaValidationRequest
                                {
                                    Token = session,
                                    Channel = "ios",
                                    Action = "login"
                                };
                                // The request is sent with the "login" action on this path, while
                                // the other path sends "signup". It tags the token with its
                                // channel.
                                isCaptchaValidated = await RecaptchaEnterpriseService.ValidateRecaptcha(request);
                            }
                            else
                            {
                                // When initialisation fails, the entries are wiped here, and the
                                // unvalidated result below also reaches CleanEntries.
                                _logger.LogError("ReCaptcha client is not created");
                                CleanEntries();
                            }
                        }
                        else
                        {
                            session = await RecaptchaEnterpriseService.GetReCaptchaToken();
                            // A null token skips validation, so isCaptchaValidated stays false.
                            if (session is not null)
                            {
                                CaptchaValidationRequest request = new CaptchaValidationRequest
                                {
                                    Token = session,
                                    Channel = platform,
                                    Action = "signup"
                                };

                                // The channel here is whatever platform string the command
                                // received.
                                isCaptchaValidated = await RecaptchaEnterpriseService.ValidateRecaptcha(request);
                            }
                            else
                            {
                                _logger.LogError("Can't get ReCaptcha token");
                                CleanEntries();
                            }
                        }
                        ActivityIndicatorViewModel.IsLoading = false;
                    }

                    // Only a validated captcha lets a sign-up request go out.
                    if (isCaptchaValidated)
                    {
                        // Social mode goes to the Apple or Facebook flow, and any other mode goes
                        // to the email and password flow.
                        if (IsSocialSignUp)
                        {
                            await SignUpSocialAsync();
                        }
                        else
                        {
                                await SignUpManual();
                        }
                    }
                    else
                    {
                        _logger.LogError("ReCaptcha is not validated");
                        //if ReCaptha not validate then clean entries and generate new captcha token after pressing sign up again
                        CleanEntries();
                    }
                }
                else
                {
                    // Local validation failed: the field errors have already been set, so the view
                    // is told and the failure is tracked with the names of the invalid fields.
                    _logger.LogError("SignUp fields is not validated");
                    FieldsValidationErrorChanged.RaiseRequested();
                    Analytics.Current.TrackSignUpFailure(IsSocialSignUp, IsTermsAndConditionAcceptedValid, IsReceiveSmsNotification, IsReceiveEmailNotification, GetInvalidFieldNames());
                }

            }
            catch (Exception ex)
            {
                // Any unexpected exception is logged and shown as a generic error dialog. The
                // finally block then re-enables the button.
                CanExecuteSignUp = false;

                _logger.LogError(ex, "Can't sign up");
                await _userInteractionService.ShowAlertAsync(WelneRo.Framework.Resources.Strings.ErrorDialog_Title, WelneRo.Framework.Resources.Strings.ErrorDialog_Message_Generic, WelneRo.Framework.Resources.Strings.ErrorDialog_Action_Ok);
            }
            finally
            {
                ActivityIndicatorViewModel.IsLoading = false;
                CanExecuteSignUp = true;
            }
        }

        /// <summary>
        /// Builds the manual sign-up profile. It carries the cleaned phone number, not the
        /// formatted one, together with the terms flag and the birth date.
        /// </summary>
        private UserInfo GetUserInfo()
            => new (FirstNameItemViewModel.Value,
                LastNameItemViewModel.Value,
                CleanPhoneNumber,
                IsTermsAndConditionAccepted,
                BirthdateItemViewModel.Value );

        /// <summary>
        /// The same profile data as GetUserInfo, in the shape the Apple and Facebook services take.
        /// </summary>
        private SocialSignInUserInfo GetUserInfoForSocialSignIn() => new SocialSignInUserInfo
        {
            FirstName = FirstNameItemViewModel.Value,
            LastName = LastNameItemViewModel.Value,
            Phone = CleanPhoneNumber,
            AcceptTermsAndConditions = IsTermsAndConditionAccepted,
            DateOfBirth = BirthdateItemViewModel.Value,
        };

        /// <summary>
        /// Push notifications are always sent as disabled. Email and SMS follow the two switches on
        /// screen.
        /// </summary>
        private NotificationPreferencesInfo GetNotificationPreferences() => new NotificationPreferencesInfo
        {
            EmailNotificationsEnabled = IsReceiveEmailNotification,
            PushNotificationEnabled = false,
            SmsNotificationsEnabled = IsReceiveSmsNotification,
        };

        /// <summary>
        /// Sends the email, password, profile, preferences and invite code as one request. The
        /// confirm-password field is only checked during validation and is never sent. Server
        /// validation errors go to OnSignUpError. The operation runs with the lifecycle
        /// cancellation token.
        /// </summary>
        private async Task SignUpManual()
        {
            var signUpParameters = new SignUpParametersBase(EmailItemViewModel.Value,
                PasswordItemViewModel.Value,
                GetUserInfo(),
                GetNotificationPreferences()
            ).SetInviteCode(InviteCodeItemViewModel.Value);

            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => _signUpService.SignUpAsync(signUpParameters))
                .OnSuccess(OnSignUpSuccessAsync)
                .OnError<ValidationException>(OnSignUpError)
                .ExecuteAsync(LifecycleCancellationToken);
        }

        /// <summary>
        /// Apple takes precedence. The Facebook flow runs only when there is no Apple user. When
        /// neither service has a user, no request is made, and SignUp's finally block simply
        /// re-enables the button.
        /// </summary>
        private async Task SignUpSocialAsync()
        {
            if (_appleService.User != null)
            {
                await CompleteSocialSignUpAsync();
            }
            else if (_facebookService?.User != null)
            {
                await SignUpWithFacebookAsync();
            }
        }

        /// <summary>
        /// Finishes an Apple sign-up by sending the stored social access token, the invite code,
        /// the profile and the preferences to the Apple sign-in service.
        /// </summary>
        private async Task CompleteSocialSignUpAsync()
        {
            var socialSignInParameters = new SocialSignInParameters(InviteCodeItemViewModel.Value,
                GetUserInfoForSocialSignIn(),
                GetNotificationPreferences());

            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync((cancelToken) => _signInAppleService.CompleteSignUpAsync(SocialSignInAccessToken,
                    socialSignInParameters,
                    cancelToken))
                .OnSuccess(OnSignUpSuccessAsync)
                .OnError<ValidationException>(OnSignUpError)
                .ExecuteAsync();
        }

        /// <summary>
        /// Signs in through Facebook with updateProfile set, so the profile entered on this screen
        /// is sent together with the sign-in.
        /// </summary>
        private async Task SignUpWithFacebookAsync()
        {
            var facebookAdditionalParameters = new FacebookAdditionalParametersBase(updateProfile: true,
                GetUserInfoForSocialSignIn(),
                GetNotificationPreferences()).SetInviteCode(InviteCodeItemViewModel.Value);

            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync((cancelToken) => _signInFacebookService.SignInFacebookAsync(facebookAdditionalParameters, cancelToken))
                .OnSuccess(OnSignUpSuccessAsync)
                .OnError<ValidationException>(OnSignUpError)
                .ExecuteAsync();
        }

        /// <summary>
        /// Runs the validator, then copies each field's message from Errors, or null when there is
        /// none, so errors from an earlier attempt are cleared. The terms check is folded into the
        /// result: valid fields with unaccepted terms still return false.
        /// </summary>
        private bool GetIsFieldsInputValid()
        {
            bool isValidationSuccess = _validator.Validate(this);

            FirstNameItemViewModel.Error = Errors.GetValueOrDefault(nameof(FirstNameItemViewModel));
            LastNameItemViewModel.Error = Errors.GetValueOrDefault(nameof(LastNameItemViewModel));
            PhoneNumberItemViewModel.Error = Errors.GetValueOrDefault(nameof(PhoneNumberItemViewModel));
            EmailItemViewModel.Error = Errors.GetValueOrDefault(nameof(EmailItemViewModel));
            PasswordItemViewModel.Error = Errors.GetValueOrDefault(nameof(PasswordItemViewModel));
            ConfirmPasswordItemViewModel.Error = Errors.GetValueOrDefault(nameof(ConfirmPasswordItemViewModel));
            BirthdateItemViewModel.Error = Errors.GetValueOrDefault(nameof(BirthdateItemViewModel));

            IsTermsAndConditionAcceptedValid = IsTermsAndConditionAccepted;

            return isValidationSuccess && IsTermsAndConditionAcceptedValid;
        }

        /// <summary>
        /// Checks the exception for email, phone, password and invite-code errors, in that order,
        /// and shows only the first match under its field. An error matching none of these is
        /// marked unhandled. In every case it then raises FieldsValidationErrorChanged and records
        /// a failure event.
        /// </summary>
        private void OnSignUpError(OperationError<ValidationException> operationError)
        {
            if (operationError.Exception.IsEmailValidateError(out var emailError))
            {
                EmailItemViewModel.Error = emailError;
            }
            else if (operationError.Exception.IsPhoneValidateError(out var phoneError))
            {
                PhoneNumberItemViewModel.Error = phoneError;
            }
            else if (operationError.Exception.IsPasswordValidateError(out var passwordError))
            {
                PasswordItemViewModel.Error = passwordError;
            }
            else if (operationError.Exception.IsInviteCodeValidateError(out var inviteCodeError))
            {
                InviteCodeItemViewModel.Error = inviteCodeError;
            }
            else
            {
                operationError.Handled = false;
            }

            FieldsValidationErrorChanged.RaiseRequested();

            Analytics.Current.TrackSignUpFailure(IsSocialSignUp,
                IsTermsAndConditionAcceptedValid,
                IsReceiveSmsNotification,
                IsReceiveEmailNotification,
                GetInvalidFieldNames());
        }

        /// <summary>
        /// Runs when a sign-up operation succeeds. If the lifecycle token is already cancelled, it
        /// logs the new session out without waiting instead of navigating from this screen.
        /// Otherwise it goes to onboarding and records a success event.
        /// </summary>
        private void OnSignUpSuccessAsync()
        {
            var cancellationToken = LifecycleCancellationToken;
            if (cancellationToken.IsCancellationRequested)
            {
                _authenticationService.LogoutAsync().FireAndForget();
            }
            else
            {
                _navigationService.NavigateToOnboarding(this);
                Analytics.Current.TrackSignUpSuccess(IsSocialSignUp,
                    IsTermsAndConditionAcceptedValid,
                    IsReceiveSmsNotification,
                    IsReceiveEmailNotification);
            }
        }

        private void NavigateBack()
        {
            _navigationService.NavigateBack(this);
        }

        /// <summary>
        /// Returns the placeholder text of each listed field whose Error is not blank, in array
        /// order. For example, errors on email and password give those two placeholders, email
        /// first.
        /// </summary>
        private System.Collections.Generic.IList<string> GetInvalidFieldNames()
        {
            var fields = new FieldItemViewModel[]
            {
                FirstNameItemViewModel,
                LastNameItemViewModel,
                PhoneNumberItemViewModel,
                EmailItemViewModel,
                PasswordItemViewModel,
                ConfirmPasswordItemViewModel,
                BirthdateItemViewModel
            };

            return fields.Where(field => !String.IsNullOrWhiteSpace(field.Error)).Select(field => field.Placeholder).ToList();
        }

        /// <summary>
        /// Reached from SignUp's captcha paths. It wipes the typed values, including both passwords
        /// and the invite code, marks the terms as invalid, turns email notifications off and shows
        /// the generic error dialog. Because it is async void, SignUp does not wait for the dialog
        /// before continuing.
        /// </summary>
        private async void CleanEntries()
        {
            FirstNameItemViewModel.Value = string.Empty;
            LastNameItemViewModel.Value = string.Empty;
            PhoneNumberItemViewModel.Value = string.Empty;
            EmailItemViewModel.Value = string.Empty;
            PasswordItemViewModel.Value = string.Empty;
            ConfirmPasswordItemViewModel.Value = string.Empty;
            BirthdateItemViewModel.Placeholder = null;
            InviteCodeItemViewModel.Value = string.Empty;
            // Shows the terms as invalid until the next attempt, which resets this flag before
            // validating again.
            IsTermsAndConditionAcceptedValid = false;
            IsReceiveEmailNotification = false;
            await _userInteractionService.ShowAlertAsync(WelneRo.Framework.Resources.Strings.ErrorDialog_Title, WelneRo.Framework.Resources.Strings.ErrorDialog_Message_Generic, WelneRo.Framework.Resources.Strings.ErrorDialog_Action_Ok);
        }
    }
}
