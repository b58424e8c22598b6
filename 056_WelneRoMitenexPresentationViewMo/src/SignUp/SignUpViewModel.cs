/*
 * Drives the sign-up form. InitializeAsync prefills the fields from the parameters and fixes the
 * mode. Validate runs the validator over the whole view model and puts its errors on the fields.
 * SignUpAsync proceeds only after a passing validation, then builds either a social completion or
 * an email-and-password sign-up and runs it as an operation with a loading notification. Both that
 * path and the Facebook path end in NavigateNext, which moves on to the preferred location screen.
 * The mode is read from _parameters, so IsSocialSignUp and Title reflect the parameters only after
 * initialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using FluentValidation;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Core.Services.Apple;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignUp;
using WelneRo.Framework.Core.Services.Facebook;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.DatePicker;
using WelneRo.Framework.Views.TextInput;
using WelneRo.Mitenex.Application.Services.Authentication.Mappers;
using WelneRo.Framework.Core.Services.Authentication.SignInApple;
using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;
using WelneRo.Mitenex.Common.ExternalLinks;
using WelneRo.Mitenex.Common.Resources;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.Fields;

namespace WelneRo.Mitenex.Presentation.ViewModels.SignUp
{
    /// <summary>
    /// Creates an account from the form, or, for a social sign-up, completes the account the
    /// social sign-in started (no email or password then). The form is checked first: each field
    /// shows its error and the view scrolls to the first invalid one. A new user goes on to pick
    /// a preferred location.
    /// </summary>
    public class SignUpViewModel : LifecycleViewModelBase<SignUpParameters>, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly ISignUpService _signUpService;
        private readonly ISignInFacebookService _signInFacebookService;
        private readonly ISignInAppleService _signInAppleService;
        private readonly IOperationFactory _operationFactory;
        private readonly IValidator<SignUpViewModel> _validator;
        private readonly IPlatformInteractions _platformInteractions;
        private readonly ILogger _logger;

        /// <summary>
        /// Null until InitializeAsync runs, so IsSocialSignUp reads false before then.
        /// </summary>
        private SignUpParameters _parameters;
        private bool _enableEmailNotifications;
        private bool _acceptTermsAndConditions;
        private string _acceptTermsAndConditionsError;

        public SignUpViewModel(
            INavigationService navigationService,
            ISignUpService signUpService,
            ISignInFacebookService signInFacebookService,
            IFacebookService facebookService,
            ISignInAppleService signInAppleService,
            IAppleService appleService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IValidator<SignUpViewModel> validator,
            IPlatformInteractions platformInteractions)
        {
            _navigationService = navigationService;
            _signUpService = signUpService;
            _signInFacebookService = signInFacebookService;
            _signInAppleService = signInAppleService;
            _operationFactory = operationFactory;
            _validator = validator;
            _platformInteractions = platformInteractions;
            _logger = loggerFactory.CreateLogger<SignUpViewModel>();
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public bool IsSocialSignUp => _parameters?.SignUpMode == SignUpMode.Social;

        public string Title => IsSocialSignUp ? Strings.SignUp_Social_Title : Strings.SignUp_Title;

        /// <summary>
        /// The first argument is the field's key. Validate matches each validator error to a field
        /// by this key, and nameof keeps it equal to the property name the validator reports.
        /// </summary>
        public TextFieldItemViewModel FirstName { get; } = new TextFieldItemViewModel(nameof(FirstName), Strings.SignUp_FirstName_Title)
        {
            HelperText = Strings.SignUp_FirstName_HelperText
        };

        public TextFieldItemViewModel LastName { get; } = new TextFieldItemViewModel(nameof(LastName), Strings.SignUp_LastName_Title)
        {
            HelperText = Strings.SignUp_LastName_HelperText
        };

        public TextFieldItemViewModel Email { get; } = new TextFieldItemViewModel(nameof(Email), Strings.SignUp_Email_Title)
        {
            KeyboardType = TextInputKeyboardType.Email
        };

        public TextFieldItemViewModel Password { get; } = new TextFieldItemViewModel(nameof(Password), Strings.SignUp_Password_Title)
        {
            IsSecure = true,
            HelperText = Strings.SignUp_Password_HelperText
        };

        public TextFieldItemViewModel ConfirmPassword { get; } = new TextFieldItemViewModel(nameof(ConfirmPassword), Strings.SignUp_ConfirmPassword_Title)
        {
            IsSecure = true
        };

        public TextFieldItemViewModel PhoneNumber { get; } = new TextFieldItemViewModel(nameof(PhoneNumber), Strings.SignUp_PhoneNumber_Title)
        {
            KeyboardType = TextInputKeyboardType.Phone,
            HelperText = Strings.SignUp_PhoneNumber_HelperText
        };

        /// <summary>
        /// Starts at today and cannot be set later than today. InitializeAsync replaces it only
        /// when the parameters carry a date.
        /// </summary>
        public DatePickerFieldItemViewModel Birthdate { get; } = new DatePickerFieldItemViewModel(nameof(Birthdate), Strings.SignUp_Birthday_Title, DateTime.Today)
        {
            MaxValue = DateTime.Today,
            PickerMode = DatePickerMode.DayMonthYear
        };

        public TextFieldItemViewModel ReferralCode { get; } = new TextFieldItemViewModel(nameof(ReferralCode), Strings.SignUp_Referral_Title);

        /// <summary>
        /// The phone number's digits only, as the validator and the server take it.
        /// </summary>
        public string CleanPhoneNumber => new string((PhoneNumber.Text ?? string.Empty).Where(char.IsDigit).ToArray());

        public bool EnableEmailNotifications
        {
            get => _enableEmailNotifications;
            set
            {
                if (_enableEmailNotifications == value)
                    return;

                _enableEmailNotifications = value;
                RaisePropertyChanged(nameof(EnableEmailNotifications));
            }
        }

        public string EmailNotificationsHelperText => Strings.SignUp_EmailNotification_HelperText;

        public bool AcceptTermsAndConditions
        {
            get => _acceptTermsAndConditions;
            set
            {
                if (_acceptTermsAndConditions == value)
                    return;

                _acceptTermsAndConditions = value;
                RaisePropertyChanged(nameof(AcceptTermsAndConditions));
                // Ticking the box clears its error at once.
                if (value)
                {
                    AcceptTermsAndConditionsError = null;
                }
            }
        }

        public string AcceptTermsAndConditionsError
        {
            get => _acceptTermsAndConditionsError;
            private set
            {
                if (string.Equals(_acceptTermsAndConditionsError, value, StringComparison.Ordinal))
                    return;

                _acceptTermsAndConditionsError = value;
                RaisePropertyChanged(nameof(AcceptTermsAndConditionsError));
            }
        }

        public string RequiredFieldsFootnote => Strings.SignUp_RequiredFields_Footnote;

        /// <summary>
        /// Carries the keys of the invalid fields, for the view to scroll to the first.
        /// </summary>
        public Interaction<IEnumerable<string>> HighlightInvalidFieldInteraction { get; } = new Interaction<IEnumerable<string>>();

        public Command SignUpCommand => CommandProvider.GetForAsync(SignUpAsync, nameof(SignUpCommand));

        public Command ContinueWithFacebookCommand => CommandProvider.GetForAsync(ContinueWithFacebookAsync, nameof(ContinueWithFacebookCommand));

        public Command NavigateBackCommand => CommandProvider.Get(() => _navigationService.NavigateBack(this), nameof(NavigateBackCommand));

        public Command ShowTermsAndConditionsCommand => CommandProvider.GetForAsync(() => OpenLinkAsync(ExternalLinks.TermsAndConditions_Url), nameof(ShowTermsAndConditionsCommand));

        public Command ShowPrivacyPolicyCommand => CommandProvider.GetForAsync(() => OpenLinkAsync(ExternalLinks.PrivacyPolicy_Url), nameof(ShowPrivacyPolicyCommand));

        public Command ShowCaliforniaPrivacyNoticeCommand => CommandProvider.GetForAsync(() => OpenLinkAsync(ExternalLinks.CaliforniaPrivacyNotice_Url), nameof(ShowCaliforniaPrivacyNoticeCommand));

        public Command ShowDoNotSellMyInfoCommand => CommandProvider.GetForAsync(() => OpenLinkAsync(ExternalLinks.DoNotSellPersonalInformation_Url), nameof(ShowDoNotSellMyInfoCommand));

        public override async Task InitializeAsync(SignUpParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // A null parameters object is replaced with an empty one, so the prefill reads below
            // and the mode check have an object to read.
            _parameters = parameters ?? new SignUpParameters();
            FirstName.Text = _parameters.FirstName;
            LastName.Text = _parameters.LastName;
            Email.Text = _parameters.EmailAddress;
            PhoneNumber.Text = _parameters.PhoneNumber;
            // A default DateTime means no date was given, so the picker keeps today instead of
            // showing year one.
            if (_parameters.DateOfBirth != default)
            {
                Birthdate.Value = _parameters.DateOfBirth;
            }

            // Both values are computed from _parameters, which no setter changed, so the view has
            // to be told to read them again.
            RaisePropertyChanged(nameof(IsSocialSignUp));
            RaisePropertyChanged(nameof(Title));
        }

        /// <summary>
        /// Sets each field's error from the validator and asks the view to show the invalid ones;
        /// true when the form is valid.
        /// </summary>
        public bool Validate()
        {
            var errors = _validator.Validate(this).Errors;
            // Each listed field takes the first error under its key, or null. A field with no
            // error has its earlier message cleared on every run.
            foreach (var field in new[] { FirstName, LastName, Email, Password, ConfirmPassword, PhoneNumber, Birthdate })
            {
                field.ErrorMessage = errors.FirstOrDefault(error => error.PropertyName == field.Key)?.ErrorMessage;
            }

            // The terms checkbox is not a field item, so its error goes to its own property; the
            // setter above clears it again once the box is ticked.
            AcceptTermsAndConditionsError = errors.FirstOrDefault(error => error.PropertyName == nameof(AcceptTermsAndConditions))?.ErrorMessage;

            if (errors.Count > 0)
            {
                // Passes every error's property name in the validator's order, including a name
                // repeated by several errors; the view scrolls to the first.
                HighlightInvalidFieldInteraction.RaiseRequested(errors.Select(error => error.PropertyName).ToList());
                return false;
            }

            return true;
        }

        private async Task SignUpAsync()
        {
            if (!Validate())
            {
                return;
            }

            // Built once, before the branch, and used by both the social and the email sign-up.
            var notificationPreferences = new NotificationPreferencesInfo { EmailNotificationsEnabled = EnableEmailNotifications };

            // The operation is created for this view model and shows a loading notification while
            // the expression runs. NavigateNext runs through OnSuccess, after the expression has
            // completed.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken =>
                {
                    // A social sign-up sends no email or password; the access token from the
                    // earlier social sign-in, carried in the parameters, identifies the account to
                    // complete.
                    if (IsSocialSignUp)
                    {
                        var user = new SocialSignInUserInfo
                        {
                            FirstName = FirstName.Text,
                            LastName = LastName.Text,
                            Phone = CleanPhoneNumber,
                            AcceptTermsAndConditions = AcceptTermsAndConditions,
                            DateOfBirth = Birthdate.Value
                        };

                        return _signInAppleService.CompleteSignUpAsync(
                            _parameters.SocialSignInAccessToken,
                            new SocialSignInParameters(ReferralCode.Text, user, notificationPreferences),
                            cancellationToken);
                    }

                    var userInfo = new UserInfo(FirstName.Text, LastName.Text, CleanPhoneNumber, AcceptTermsAndConditions, Birthdate.Value);
                    var signUpParameters = new SignUpParametersBase(Email.Text, Password.Text, userInfo, notificationPreferences);
                    // A blank or whitespace-only referral code is left off instead of being sent
                    // as an empty invite code.
                    if (!string.IsNullOrWhiteSpace(ReferralCode.Text))
                    {
                        WelneRo.Mitenex.Application.Services.Authentication.Mappers.SignUpParametersBaseExtensions.SetInviteCode(signUpParameters, ReferralCode.Text);
                    }

                    return _signUpService.SignUpAsync(signUpParameters, cancellationToken);
                })
                .OnSuccess(NavigateNext)
                .ExecuteAsync();
        }

        private async Task ContinueWithFacebookAsync()
        {
            // Unlike sign-up, this operation adds no loading notification.
            await _operationFactory.Create(this)
                .WithExpressionAsync(cancellationToken => _signInFacebookService.SignInFacebookAsync(cancellationToken: cancellationToken))
                .OnSuccess(signedIn =>
                {
                    // A false result means the Facebook sign-in did not finish, and the user stays
                    // on this screen.
                    if (signedIn)
                    {
                        NavigateNext();
                    }
                })
                .ExecuteAsync();
        }

        private void NavigateNext()
        {
            // Both the form path and the Facebook path log the same line before leaving the
            // screen.
            _logger.LogInformation("Signed up.");
            _navigationService.NavigateToPreferredLocation(this);
        }

        private async Task OpenLinkAsync(string link)
        {
            // Same guard as in the side bar: an invalid link opens nothing and new Uri is never
            // reached.
            if (link.IsExternalLinkValid())
            {
                await _platformInteractions.OpenUrlAsync(new Uri(link));
            }
        }
    }
}
