/*
 * Drives a sign-up screen that collects profile fields, validates them locally, and registers the
 * user either manually or by completing a social (Apple or Facebook) sign-in. InitializeAsync sets
 * the mode and which fields are required, either from navigation parameters or as a blank manual
 * form. The bound setters raise change notifications for both the field and its derived
 * ValidationResult. SignUpCommand runs IsValid, which writes every error property at once, and
 * then sends the request through an operation from the operation factory. Success navigates onward
 * and server-side ValidationException messages are written back into the error properties; both
 * failure paths report which fields failed to analytics.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Operations;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Globalization.Formatters;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.DatePicker;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Application.Services.Apple;
using System.Threading;
using WelneRo.ZalnoRel.Presentation.ViewModels.Migration;
using WelneRo.ZalnoRel.Application.Facebook;
using WelneRo.ZalnoRel.Application.Domain.Validators;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.PlatformInteractions;
using WelneRo.ZalnoRel.Application.Services.Loyalty;
using Microsoft.Extensions.Logging;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models;
using WelneRo.ZalnoRel.Presentation.Shared;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.SignUp
{
	/// <summary>
	/// View model for the sign-up form; the generic argument is the parameter type passed to
	/// InitializeAsync, and the class exposes ActivityIndicatorViewModel to report loading status.
	/// </summary>
	public class SignUpViewModel : LifecycleViewModel<SignUpParameters>, IViewModelWithLoadingStatus
  {
    private readonly INavigationService _navigationService;
    private readonly IAuthenticationService _authenticationService;
    private readonly IOperationFactory _operationFactory;
    private readonly IPlatformInteractions _platformInteractions;
    private readonly ILoyaltyService _loyaltyService;
    private readonly IFacebookService _facebookService;
    private readonly IAppleSignInService _appleSignInService;
    private readonly IUserService _userService;
    private readonly ILogger _logger;

    /// <summary>
    /// Chooses the registration path in RegisterAsync; it is set only by InitializeAsync.
    /// </summary>
    private SignUpMode signUpMode;

    /// <summary>
    /// IsEmailRequired and IsPasswordRequired are true only in the blank manual flow; when false,
    /// IsValid accepts an invalid value for these fields and does not overwrite their error
    /// properties.
    /// </summary>
    private bool isEmailRequired;
    private string email;
    private string emailValidationError;
    private string firstName;
    private string firstNameValidationError;
    private string lastName;
    private string lastNameValidationError;
    private string phone;
    private string phoneValidationError;
    private bool isPasswordRequired;
    private string password;
    private string passwordValidationError;
    private string confirmPassword;
    private string confirmPasswordValidationError;
    private bool acceptTermsAndConditions;
    private bool isEnableSmsNotifications;
    /// <summary>
    /// Email notifications start enabled and SMS notifications start disabled; both values are sent
    /// with every registration request.
    /// </summary>
    private bool isEnableEmailNotifications = true;
    /// <summary>
    /// Starts true and is cleared only when an Apple user arrives with both names filled, so the
    /// view can lock those two fields.
    /// </summary>
    private bool canFirstAndLastNamesBeUpdated = true;
    private string acceptTermsAndConditionsValidationError;
    private DateTime? birthdate;
    private string birthdateValidationError;
    /// <summary>
    /// Token received with the social parameters; only the Apple completion call uses it.
    /// </summary>
    private string socialSignInAccessToken;
    public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

    /// <summary>
    /// Public field, not a property, so changing it raises no notification; BirthdayHelperText
    /// reads it to choose the date format text.
    /// </summary>
    public DatePickerMode BirthdateDatePickerMode = DatePickerMode.DayMonth;

    /// <summary>
    /// These four results combine a stored error message with a fresh run of the validator; see
    /// GetValidationResult for the order of precedence.
    /// </summary>
    public ValidationResult FirstNameValidationResult
    {
      get { return GetValidationResult(() => ValidateFirstName(FirstName, out string result), FirstNameValidationError); }
    }

    public ValidationResult LastNameValidationResult
    {
      get { return GetValidationResult(() => ValidateLastName(LastName, out string result), LastNameValidationError); }
    }

    public ValidationResult EmailValidationResult
    {
      get { return GetValidationResult(() => ValidateEmail(Email, out string result), EmailValidationError); }
    }

    public ValidationResult ConfirmPasswordValidationResult
    {
      get { return GetValidationResult(() => ValidateConfirmPassword(Password, ConfirmPassword, out string result), ConfirmPasswordValidationError); }
    }

    /// <summary>
    /// Commands come from CommandProvider, so each read of a property asks the provider rather than
    /// building a new command here.
    /// </summary>
    public Command SignUpCommand => CommandProvider.GetForAsync(RegisterAsync);

    public Command BackCommand => CommandProvider.Get(NavigateBack);

    public Command ShowTermsConditionsCommand => CommandProvider.GetForAsync(ShowTermsConditionsAsync);

    /// <summary>
    /// The Apple sign-in service is optional and may be null; every use in this class goes through
    /// the null-conditional operator.
    /// </summary>
    public SignUpViewModel(INavigationService navigationService,
                           IAuthenticationService authenticationService,
                           IOperationFactory operationFactory,
                           IPlatformInteractions platformInteractions,
                           ILoyaltyService loyaltyService,
                           IUserService userService,
                           IFacebookService facebookService,
                           ILoggerFactory loggerFactory,
                           IAppleSignInService appleSignInService = null)
    {
      _navigationService = navigationService;
      _authenticationService = authenticationService;
      _operationFactory = operationFactory;
      _platformInteractions = platformInteractions;
      _loyaltyService = loyaltyService;
      _facebookService = facebookService;
      _userService = userService;
      // A typed logger is created once and is used only when logging out of Facebook fails after
      // sign-up.
      _logger = loggerFactory.CreateLogger<SignUpViewModel>();
      _appleSignInService = appleSignInService;
    }

    public SignUpMode SignUpMode
    {
      get => signUpMode;
      private set
      {
        if (signUpMode == value)
        {
          return;
        }

        signUpMode = value;
        RaisePropertyChanged(nameof(SignUpMode));
      }
    }

    public bool IsEmailRequired
    {
      get => isEmailRequired;
      private set
      {
        if (isEmailRequired == value)
        {
          return;
        }

        isEmailRequired = value;
        RaisePropertyChanged(nameof(IsEmailRequired));
      }
    }

    public bool CanFirstAndLastNamesBeUpdated
    {
      get => canFirstAndLastNamesBeUpdated;
      private set
      {
        if (canFirstAndLastNamesBeUpdated == value)
        {
          return;
        }

        canFirstAndLastNamesBeUpdated = value;
        RaisePropertyChanged(nameof(CanFirstAndLastNamesBeUpdated));
      }
    }

    /// <summary>
    /// Each string setter compares ordinally and returns early on an equal value, so binding the
    /// same text back raises no events.
    /// </summary>
    public string Email
    {
      get => email;
      set
      {
        if (string.Equals(email, value, StringComparison.Ordinal))
        {
          return;
        }

        email = value;
        // The derived result is raised together with the field so the view re-reads it; the stored
        // error is not cleared, so an earlier message stays until the next IsValid run or server
        // response.
        RaisePropertyChanged(nameof(EmailValidationResult));
        RaisePropertyChanged(nameof(Email));
      }
    }

    /// <summary>
    /// Error setters are private; only IsValid and OnSignUpValidationError write them.
    /// </summary>
    public string EmailValidationError
    {
      get => emailValidationError;
      private set
      {
        if (string.Equals(emailValidationError, value, StringComparison.Ordinal))
        {
          return;
        }

        emailValidationError = value;
        RaisePropertyChanged(nameof(EmailValidationResult));
        RaisePropertyChanged(nameof(EmailValidationError));
      }
    }

    public string FirstName
    {
      get => firstName;
      set
      {
        if (string.Equals(firstName, value, StringComparison.Ordinal))
        {
          return;
        }

        firstName = value;
        RaisePropertyChanged(nameof(FirstNameValidationResult));
        RaisePropertyChanged(nameof(FirstName));
      }
    }

    public string FirstNameValidationError
    {
      get => firstNameValidationError;
      private set
      {
        if (string.Equals(firstNameValidationError, value, StringComparison.Ordinal))
        {
          return;
        }

        firstNameValidationError = value;
        RaisePropertyChanged(nameof(FirstNameValidationResult));
        RaisePropertyChanged(nameof(FirstNameValidationError));
      }
    }

    public string LastName
    {
      get => lastName;
      set
      {
        if (string.Equals(lastName, value, StringComparison.Ordinal))
        {
          return;
        }

        lastName = value;
        RaisePropertyChanged(nameof(LastNameValidationResult));
        RaisePropertyChanged(nameof(LastName));
      }
    }

    public string LastNameValidationError
    {
      get => lastNameValidationError;
      private set
      {
        if (string.Equals(lastNameValidationError, value, StringComparison.Ordinal))
        {
          return;
        }

        lastNameValidationError = value;
        RaisePropertyChanged(nameof(LastNameValidationResult));
        RaisePropertyChanged(nameof(LastNameValidationError));
      }
    }

    /// <summary>
    /// Phone, password and the remaining fields have no derived ValidationResult, so the view sees
    /// their errors only through the error properties.
    /// </summary>
    public string Phone
    {
      get => phone;
      set
      {
        if (string.Equals(phone, value, StringComparison.Ordinal))
        {
          return;
        }

        phone = value;
        RaisePropertyChanged(nameof(Phone));
      }
    }

    public string PhoneValidationError
    {
      get => phoneValidationError;
      private set
      {
        if (string.Equals(phoneValidationError, value, StringComparison.Ordinal))
        {
          return;
        }

        phoneValidationError = value;
        RaisePropertyChanged(nameof(PhoneValidationError));
      }
    }

    public bool IsPasswordRequired
    {
      get => isPasswordRequired;
      private set
      {
        if (isPasswordRequired == value)
        {
          return;
        }

        isPasswordRequired = value;
        RaisePropertyChanged(nameof(IsPasswordRequired));
      }
    }

    public string Password
    {
      get => password;
      set
      {
        if (string.Equals(password, value, StringComparison.Ordinal))
        {
          return;
        }

        password = value;
        // Changing Password re-raises the confirm-password result, because that result compares
        // the two values.
        RaisePropertyChanged(nameof(ConfirmPasswordValidationResult));
        RaisePropertyChanged(nameof(Password));
      }
    }

    public string PasswordValidationError
    {
      get => passwordValidationError;
      private set
      {
        if (string.Equals(passwordValidationError, value, StringComparison.Ordinal))
        {
          return;
        }

        passwordValidationError = value;
        RaisePropertyChanged(nameof(PasswordValidationError));
      }
    }

    public string ConfirmPassword
    {
      get => confirmPassword;
      set
      {
        if (string.Equals(confirmPassword, value, StringComparison.Ordinal))
        {
          return;
        }

        confirmPassword = value;
        RaisePropertyChanged(nameof(ConfirmPasswordValidationResult));
        RaisePropertyChanged(nameof(ConfirmPassword));
      }
    }

    public string ConfirmPasswordValidationError
    {
      get => confirmPasswordValidationError;
      private set
      {
        if (string.Equals(confirmPasswordValidationError, value, StringComparison.Ordinal))
        {
          return;
        }

        confirmPasswordValidationError = value;
        RaisePropertyChanged(nameof(ConfirmPasswordValidationResult));
        RaisePropertyChanged(nameof(ConfirmPasswordValidationError));
      }
    }

    public bool AcceptTermsAndConditions
    {
      get => acceptTermsAndConditions;
      set
      {
        if (acceptTermsAndConditions == value)
        {
          return;
        }

        acceptTermsAndConditions = value;
        RaisePropertyChanged(nameof(AcceptTermsAndConditions));
      }
    }

    public bool IsEnableSmsNotifications
    {
      get => isEnableSmsNotifications;
      set
      {
        if (isEnableSmsNotifications == value)
        {
          return;
        }

        isEnableSmsNotifications = value;
        RaisePropertyChanged(nameof(IsEnableSmsNotifications));
      }
    }

    public bool IsEnableEmailNotifications
    {
      get => isEnableEmailNotifications;
      set
      {
        if (isEnableEmailNotifications == value)
        {
          return;
        }

        isEnableEmailNotifications = value;
        RaisePropertyChanged(nameof(IsEnableEmailNotifications));
      }
    }

    public string AcceptTermsAndConditionsValidationError
    {
      get => acceptTermsAndConditionsValidationError;
      private set
      {
        if (string.Equals(acceptTermsAndConditionsValidationError, value, StringComparison.Ordinal))
        {
          return;
        }

        acceptTermsAndConditionsValidationError = value;
        RaisePropertyChanged(nameof(AcceptTermsAndConditionsValidationError));
      }
    }

    public DateTime? Birthdate
    {
      get => birthdate;
      set
      {
        // Equals on the nullable value treats two nulls as equal and compares the dates otherwise.
        if (Equals(Birthdate, value))
        {
          return;
        }

        birthdate = value;
        RaisePropertyChanged(nameof(Birthdate));
      }
    }

    /// <summary>
    /// Formats the localized helper text with an upper-cased date format chosen by
    /// BirthdateDatePickerMode: day-month by default, day-month-year otherwise.
    /// </summary>
    public string BirthdayHelperText => string.Format(Strings.UserInfo_Birthday_HelperText, $"{(BirthdateDatePickerMode == DatePickerMode.DayMonth ? DateFormat.DayMonth : DateFormat.DayMonthYear)}".ToUpper(), 13);

    public string BirthdateValidationError
    {
      get => birthdateValidationError;
      private set
      {
        if (string.Equals(birthdateValidationError, value, StringComparison.Ordinal))
        {
          return;
        }

        birthdateValidationError = value;
        RaisePropertyChanged(nameof(BirthdateValidationError));
      }
    }

    /// <summary>
    /// Private property that still raises PropertyChanged like the public ones.
    /// </summary>
    private string SocialSignInAccessToken
    {
      get => socialSignInAccessToken;
      set
      {
        if (string.Equals(socialSignInAccessToken, value, StringComparison.Ordinal))
        {
          return;
        }

        socialSignInAccessToken = value;
        RaisePropertyChanged(nameof(SocialSignInAccessToken));
      }
    }

    /// <summary>
    /// Runs the base initialization first and then applies the parameters; the order in which
    /// properties are set here decides which notifications the view receives.
    /// </summary>
    public override async Task InitializeAsync(SignUpParameters parameters, bool recreated)
    {
      await base.InitializeAsync(parameters, recreated);

      // Any non-null parameters mean a prefilled social or external flow: the mode comes from the
      // parameters, and neither email nor password is required.
      if (parameters != null)
      {
        SignUpMode = parameters.SignUpMode;
        IsPasswordRequired = false;
        IsEmailRequired = false;

        FirstName = parameters.FirstName;
        LastName = parameters.LastName;
        Email = parameters.EmailAddress;
        Phone = parameters.PhoneNumber;
        // A birth date equal to its type's default is treated as not supplied and becomes null, so
        // the date picker starts empty.
        Birthdate = parameters.DateOfBirth == default ? null : parameters.DateOfBirth;
        SocialSignInAccessToken = parameters.SocialSignInAccessToken;

        if (SignUpMode == SignUpMode.Social)
        {
          // The names are locked only when an Apple user exists and both names arrived non-empty;
          // with either name missing the user can still edit them.
          if (_appleSignInService?.AppleUser != null &&
              !string.IsNullOrEmpty(FirstName) &&
              !string.IsNullOrEmpty(LastName))
          {
            CanFirstAndLastNamesBeUpdated = false;
          }
        }
      }
      else
      {
        // With no parameters the screen is a blank manual form, and both email and password become
        // mandatory.
        SignUpMode = SignUpMode.Manual;
        IsPasswordRequired = true;
        IsEmailRequired = true;
      }
    }

    /// <summary>
    /// Validation always runs first; a failure only sends the analytics event and makes no network
    /// call. A mode other than Manual or Social does nothing after validation passes.
    /// </summary>
    private async Task RegisterAsync()
    {
      if (IsValid())
      {
        if (SignUpMode == SignUpMode.Manual)
        {
          await ManualRegisterAsync();
        }
        else if (SignUpMode == SignUpMode.Social)
        {
          await SocialRegisterAsync();
        }
      }
      else
      {
        TrackSignUpFailureEvent();
      }
    }

    /// <summary>
    /// Builds a semicolon-terminated list of fields whose error property is not blank. For example,
    /// first-name and email errors give "first name;email;", and no errors give an empty string.
    /// </summary>
    private void TrackSignUpFailureEvent()
    {
      string validationError = string.Empty;

      if (!string.IsNullOrWhiteSpace(FirstNameValidationError))
      {
        validationError += $"first name;";
      }

      if (!string.IsNullOrWhiteSpace(LastNameValidationError))
      {
        validationError += $"last name;";
      }

      if (!string.IsNullOrWhiteSpace(EmailValidationError))
      {
        validationError += $"email;";
      }

      if (!string.IsNullOrWhiteSpace(PhoneValidationError))
      {
        validationError += $"phone;";
      }

      if (!string.IsNullOrWhiteSpace(PasswordValidationError))
      {
        validationError += $"password;";
      }

      if (!string.IsNullOrWhiteSpace(ConfirmPasswordValidationError))
      {
        validationError += $"confirm password;";
      }

      if (!string.IsNullOrWhiteSpace(BirthdateValidationError))
      {
        validationError += $"birthday;";
      }

      if (!string.IsNullOrWhiteSpace(AcceptTermsAndConditionsValidationError))
      {
        validationError += $"accept terms and conditions;";
      }

      // This also runs after a server ValidationException, so the list then includes the message
      // just written by OnSignUpValidationError.
      Analytics.Current.TrackSignUpFailure(validationError);
    }

    /// <summary>
    /// The phone is sent after PhoneNumberFormatter cleans it, while IsValid checked the raw Phone
    /// text.
    /// </summary>
    private async Task ManualRegisterAsync()
    {
      var userCredentials = new UserRegistrationInfo(Email,
                                                     Password,
                                                     FirstName,
                                                     LastName,
                                                     GetFormattedPhone(),
                                                     Birthdate,
                                                     AcceptTermsAndConditions,
                                                     IsEnableEmailNotifications,
                                                     IsEnableSmsNotifications);
      // The operation shows a loading notification, sends success to OnSignUpSuccessAsync, and
      // only ValidationException reaches OnSignUpValidationError; other exception types get no
      // handler here.
      await _operationFactory.Create(this)
                             .WithLoadingNotification()
                             .WithExpressionAsync(cancelToken => _authenticationService.RegisterAsync(userCredentials))
                             .OnSuccessAsync(OnSignUpSuccessAsync)
                             .OnError<ValidationException>(handler => {OnSignUpValidationError(handler); })
                             .ExecuteAsync();
    }

    /// <summary>
    /// An Apple user takes precedence over a Facebook user. When neither is present the method
    /// returns without any request or feedback.
    /// </summary>
    private async Task SocialRegisterAsync()
    {
      // The Apple path completes sign-up with the stored access token and always sets push
      // notifications to enabled.
      if (_appleSignInService?.AppleUser != null)
      {
        SocialSignInParameters socialSignInParameters = new SocialSignInParameters
        {
          FirstName = FirstName,
          LastName = LastName,
          Email = Email,
          Phone = GetFormattedPhone(),
          AcceptTermsAndConditions = AcceptTermsAndConditions,
          DateOfBirth = Birthdate,
          EmailNotificationEnabled = IsEnableEmailNotifications,
          SendComplianceTextMessage = IsEnableSmsNotifications,
          PushNotificationEnabled = true
        };

        await _operationFactory.Create(this)
                         .WithLoadingNotification()
                         .WithExpressionAsync(cancelToken => _authenticationService.CompleteSocialSignUpAsync(SocialSignInAccessToken, socialSignInParameters))
                         .OnSuccessAsync(OnSignUpSuccessAsync)
                         .OnError<ValidationException>(handler => { OnSignUpValidationError(handler); })
                         .ExecuteAsync();
      }
      else if (_facebookService?.User != null)
      {
        // The Facebook path logs in socially with the Facebook user id and token, and the
        // credentials ask for the profile to be updated with the form values.
        var facebookCreds = GetUserCredentials(_facebookService.User?.UserId, _facebookService.User?.Token, SocialAuthenticationProviders.Facebook);
        // GetUserCredentials returns a newly constructed object, so this check passes whenever it
        // is reached.
        if (facebookCreds != null)
        {
          await _operationFactory.Create(this)
                                 .WithLoadingNotification()
                                 .WithExpressionAsync(cancelToken => _authenticationService.LoginSocialAsync(facebookCreds))
                                 .OnSuccessAsync(OnSignUpSuccessAsync)
                                 .OnError<ValidationException>(handler => { OnSignUpValidationError(handler); })
                                 .ExecuteAsync();
        }
      }
    }

    /// <summary>
    /// Copies the current form values onto the credentials; UpdateProfile is always set to true.
    /// </summary>
    private UserSocialLoginCredentials GetUserCredentials(string userId, string token, SocialAuthenticationProviders provider)
    {
      return
        new UserSocialLoginCredentials(userId, token, provider)
        {
          FirstName = FirstName,
          LastName = LastName,
          Email = Email,
          Phone = GetFormattedPhone(),
          AcceptTermsAndConditions = AcceptTermsAndConditions,
          DateOfBirth = Birthdate,
          UpdateProfile = true,
          EmailNotificationsEnabled = IsEnableEmailNotifications,
          SmsNotificationsEnabled = IsEnableSmsNotifications
        };
    }

    /// <summary>
    /// Shared success handler for all three registration paths; it runs before navigation, so a
    /// failure inside it prevents the screen change.
    /// </summary>
    private async Task OnSignUpSuccessAsync(CancellationToken cancellationToken)
    {
      // A failed Facebook logout is logged at debug level and swallowed, so sign-up still
      // completes.
      try
      {
        if (_facebookService.IsLoggedIn())
        {
          await _facebookService.LogoutAsync();
        }
      }
      catch (Exception ex)
      {
        _logger.LogDebug(ex, "Failed to logout from facebook service.");
      }

      // The loyalty check is awaited before the analytics calls and navigation, and it decides
      // which screen comes next.
      var isLoyaltyCanMigrate = await _loyaltyService.IsLoyaltyCanMigrateAsync();

      Analytics.Current.TrackEmailNotifications(IsEnableEmailNotifications);
      Analytics.Current.TrackSignUpCompletion(IsEnableEmailNotifications, IsEnableSmsNotifications);
      Analytics.Current.TrackMessagingPreferencesEnd(null);

      // The migration screen is opened in onboarding mode; otherwise the navigation service picks
      // onboarding or home.
      if (isLoyaltyCanMigrate)
      {
        _navigationService.NavigateToMigrationLoyaltyPoint(this, new MigrationLoyaltyPointParameters { IsOnboardingFlow = true });
      }
      else
      {
        _navigationService.NavigateToOnboardingOrHome(this); 
      }
    }

    /// <summary>
    /// Maps a server ValidationException onto one field. The checks run in order: email, then
    /// phone, then password, and only the first match is written.
    /// </summary>
    private void OnSignUpValidationError(OperationError<ValidationException> operationError)
    {
      if (operationError.Exception.IsEmailValidateError(out var message))
      {
        EmailValidationError = message;
      }
      else if (operationError.Exception.IsPhoneValidateError(out var phoneMessage))
      {
        PhoneValidationError = phoneMessage;
      }
      else if (operationError.Exception.IsPasswordValidateError(out var passwordMessage))
      {
        // A password error from the server is shown on the confirm-password field, not on the
        // password field.
        ConfirmPasswordValidationError = passwordMessage;
      }
      else
      {
        // An unrecognized validation error is marked as not handled, so this handler does not
        // claim it.
        operationError.Handled = false;
      }

      // Failure analytics are sent whichever branch ran, including the unhandled one.
      TrackSignUpFailureEvent();
    }

    private void NavigateBack()
    {
      _navigationService.NavigateBack(this);
    }

    /// <summary>
    /// Every validator is run into its own local before the results are combined, so all error
    /// properties are refreshed in one pass rather than stopping at the first failure.
    /// </summary>
    private bool IsValid()
    {
      var isFirstNameValid = ValidateFirstName(FirstName, out var firstNameValidationError);
      var isLastNameValid = ValidateLastName(LastName, out var lastNameValidationError);
      var isPhoneValid = ValidatePhone(Phone, out var phoneValidationError);
      // The validator on the left of the OR always runs, so its error output is always assigned.
      // For example, an empty email with IsEmailRequired false still counts as valid.
      var isEmailValid = ValidateEmail(Email, out var emailValidationError) || !IsEmailRequired;
      var isPasswordValid = ValidatePassword(Password, out var passwordValidationError) || !IsPasswordRequired;
      // The confirm check is skipped in the same way when no password is required; with a password
      // required, "abc" against "abd" fails with the mismatch message.
      var isConfirmPasswordValid = ValidateConfirmPassword(Password, ConfirmPassword, out var confirmPasswordValidationError) || !IsPasswordRequired;
      var isBirthdateValid = ValidateBirthdate(Birthdate, out var birthdateValidationError);
      var isValidAcceptTermsAndConditions = TermsAndConditionsValidator.Validate(AcceptTermsAndConditions, out var acceptTermsAndConditionsValidationError);

      // Bitwise conditions are not needed here because every validator already ran above; this
      // only combines the stored outcomes.
      var isValid = isFirstNameValid &&
                    isLastNameValid &&
                    isPhoneValid &&
                    isEmailValid &&
                    isPasswordValid &&
                    isConfirmPasswordValid &&
                    isBirthdateValid &&
                    isValidAcceptTermsAndConditions;

      FirstNameValidationError = firstNameValidationError;
      LastNameValidationError = lastNameValidationError;
      // When email or password is optional, the old error is left in place rather than replaced
      // with the message from a check that was ignored.
      if (IsEmailRequired)
      {
        EmailValidationError = emailValidationError;
      }

      PhoneValidationError = phoneValidationError;

      if (IsPasswordRequired)
      {
        PasswordValidationError = passwordValidationError;
        ConfirmPasswordValidationError = confirmPasswordValidationError;
      }

      BirthdateValidationError = birthdateValidationError;
      AcceptTermsAndConditionsValidationError = acceptTermsAndConditionsValidationError;

      return isValid;
    }

    /// <summary>
    /// The thin wrappers below let the ValidationResult getters and IsValid share one validator per
    /// field.
    /// </summary>
    private bool ValidateFirstName(string firstName, out string firstNameValidationError)
    {
      return FirstNameValidator.Validate(firstName, out firstNameValidationError);
    }

    private bool ValidateLastName(string lastName, out string lastNameValidationError)
    {
      return LastNameValidator.Validate(lastName, out lastNameValidationError);
    }

    private bool ValidateEmail(string email, out string emailValidationError)
    {
      return EmailValidator.Validate(email, out emailValidationError);
    }

    private bool ValidatePassword(string password, out string passwordValidationError)
    {
      return PasswordValidator.Validate(password, out passwordValidationError);
    }

    /// <summary>
    /// A blank or whitespace phone fails with the phone helper text; anything else goes to
    /// PhoneValidator, whose message is passed through unchanged.
    /// </summary>
    private bool ValidatePhone(string phone, out string phoneValidationError)
    {
      phoneValidationError = string.Empty;

      if (string.IsNullOrWhiteSpace(phone))
      {
        phoneValidationError = Strings.SignUp_Phone_HelperText;
        return false;
      }

      if (!PhoneValidator.Validate(phone, out phoneValidationError))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Strips formatting from the phone before it is sent; every registration path uses it.
    /// </summary>
    private string GetFormattedPhone()
    {
      return PhoneNumberFormatter.CleanFormattedPhone(Phone);
    }

    /// <summary>
    /// A blank confirmation fails with its own message before the comparison.
    /// </summary>
    private bool ValidateConfirmPassword(string password, string confirmPassword, out string confitmPasswordValidationError)
    {
      confitmPasswordValidationError = string.Empty;
      if (string.IsNullOrWhiteSpace(confirmPassword))
      {
        confitmPasswordValidationError = Strings.SignUp_Validation_ConfirmPasswordEmpty;
        return false;
      }

      // String equality here is ordinal and case-sensitive. A match sets the error to null rather
      // than an empty string, which the error setter treats as a change.
      var isValid = password == confirmPassword;
      confitmPasswordValidationError = isValid ? null : Strings.SignUp_Validation_ConfirmPassword;

      return isValid;
    }

    private bool ValidateBirthdate(DateTime? birthday, out string birthdayValidationError)
    {
      return BirthdateValidator.Validate(birthday, out birthdayValidationError);
    }

    /// <summary>
    /// Opens a fixed legal page through the platform interactions service; the view model itself
    /// does no navigation for this.
    /// </summary>
    private async Task ShowTermsConditionsAsync()
    {
      var url = new Uri("https://www.company.example/legal");
      await _platformInteractions.OpenUrlAsync(url);
    }

    /// <summary>
    /// A non-blank stored error always wins and is returned as a failure with that message.
    /// </summary>
    private ValidationResult GetValidationResult(Func<bool> isSuccessAction, string errorMessage)
    {
      if (!string.IsNullOrWhiteSpace(errorMessage))
      {
        return new ValidationResult(false, errorMessage);
      }

      // Without a stored error the validator runs and its own message is dropped. An invalid value
      // therefore gives a failed result with an empty message until IsValid or the server sets an
      // error.
      var isSuccess = isSuccessAction.Invoke();
      if (isSuccess)
      {
        return new ValidationResult(true, string.Empty);
      }

      return new ValidationResult(false, string.Empty);
    }
  }
}
