using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.Validation;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Globalization.Formatters;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.DatePicker;
using FluentValidation;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Presentation.Views.Account.Profile
{
    /// <summary>
    /// Field values captured when editing starts, so Cancel can put them back.
    /// </summary>
    public class ProfileInfoSnapshot
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string PhoneNumber { get; set; }

        public DateTime? Birthday { get; set; }
    }

    /// <summary>
    /// Shows the customer's profile, switches it into edit mode, validates input, saves it and
    /// reports the result to analytics.
    /// </summary>
    public class ProfileInfoViewModel : ViewModel, IValidatableViewModel, IViewModelWithLoadingStatus
    {
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;
        private readonly IUserService _userService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IViewModelValidator<ProfileInfoViewModel> _validator;

        private bool _isEditMode;
        private ProfileInfoSnapshot _profileInfoSnapshot;
        private bool _isBirthdayEditable;

        public ObservableDictionary<string, string> Errors { get; } = new ObservableDictionary<string, string>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public TextInputViewModel FirstNameItemViewModel { get; } = TextInputViewModelFactory.CreateForFirstName("FirstNameItemViewModel", Strings.SignUp_FirstName_Placeholder_Text, secure: true);

        public TextInputViewModel LastNameItemViewModel { get; } = TextInputViewModelFactory.CreateForLastName("LastNameItemViewModel", Strings.SignUp_LastName_Placeholder_Text, secure: true);

        public TextInputViewModel PhoneNumberItemViewModel { get; } = TextInputViewModelFactory.CreateForPhoneNumber("PhoneNumberItemViewModel", Strings.SignUp_PhoneNumber_Placeholder_Text, secure: true);

        public TextInputViewModel EmailItemViewModel { get; } = TextInputViewModelFactory.CreateForEmail("EmailItemViewModel", Strings.SignUp_Email_Placeholder_Text, secure: true);

        /// <summary>
        /// The picker's limit sits 13 years before the moment this view model is created, matching
        /// the minimum age the validator checks.
        /// </summary>
        public DatePickerTextInputViewModel BirthdateItemViewModel { get; } = TextInputViewModelFactory.CreateForBirthdate(
            "BirthdateItemViewModel",
            Strings.SignUp_Birthdate_Placeholder_Text,
            DateTime.Now.AddYears(-13),
            secure: true,
            DatePickerMode.DayMonth);

        /// <summary>
        /// The validator is wrapped so that its failures are written into Errors, keyed by field
        /// view model name.
        /// </summary>
        public ProfileInfoViewModel(IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IUserService userService,
            IUserInteractionService userInteractionService,
            IValidator<ProfileInfoViewModel> validator,
            ISchedulerProvider schedulerProvider)
        {
            _operationFactory = operationFactory.NotNull();
            _logger = loggerFactory.CreateLogger<ProfileInfoViewModel>();
            _userService = userService.NotNull();
            _userInteractionService = userInteractionService;
            _schedulerProvider = schedulerProvider.NotNull();

            _validator = new ViewModelValidator<ProfileInfoViewModel>(validator);
        }

        public bool IsEditMode
        {
            get => _isEditMode;
            set
            {
                if (_isEditMode == value)
                {
                    return;
                }

                _isEditMode = value;
                RaisePropertyChanged(nameof(IsEditMode));

                // Email has no line here, so it stays as it is in both modes.
                FirstNameItemViewModel.IsReadOnly = !_isEditMode;
                LastNameItemViewModel.IsReadOnly = !_isEditMode;
                PhoneNumberItemViewModel.IsReadOnly = !_isEditMode;

                // A birthday that is already on record stays read-only even in edit mode.
                if (IsBirthdayEditable)
                {
                    BirthdateItemViewModel.IsReadOnly = !_isEditMode;
                }

                // Reset validation error state
                // because IsEditMode becomes false
                if (!_isEditMode)
                {
                    FirstNameItemViewModel.ErrorMessage = null;
                    LastNameItemViewModel.ErrorMessage = null;
                    PhoneNumberItemViewModel.ErrorMessage = null;
                    BirthdateItemViewModel.ErrorMessage = null;
                }
            }
        }


        public bool IsBirthdayEditable
        {
            get => _isBirthdayEditable;
            private set
            {
                if (_isBirthdayEditable == value)
                {
                    return;
                }

                _isBirthdayEditable = value;
                RaisePropertyChanged(nameof(IsBirthdayEditable));
            }
        }

        public string CleanPhoneNumber => PhoneNumberFormatter.CleanFormattedPhone(PhoneNumberItemViewModel.Text);

        public Command SaveCommand => CommandProvider.GetForAsync(SaveAsync);

        public Command CancelCommand => CommandProvider.GetForAsync(CancelAsync);

        public Command EditCommand => CommandProvider.Get(Edit);

        /// <summary>
        /// Profile changes pushed by the service are applied on the dispatcher, since they update
        /// bound fields.
        /// </summary>
        public void Initialize(ICollection<IDisposable> lifecycleDisposable)
        {
            _userService.UserProfileChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(OnProfileChanged)
                .TrackBy(lifecycleDisposable);
        }

        public async Task InitializeAsync()
        {
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _userService.GetProfileAsync(cancellationToken))
                .OnSuccess(OnProfileChanged)
                .ExecuteAsync();
        }

        /// <summary>
        /// A null profile clears every field and leaves the birthday editable.
        /// </summary>
        private void OnProfileChanged(Core.Services.User.Models.UserProfile obj)
        {
            FirstNameItemViewModel.Text = obj?.FirstName;
            LastNameItemViewModel.Text = obj?.LastName;
            PhoneNumberItemViewModel.Text = obj?.Phone;
            EmailItemViewModel.Text = obj?.Email;

            // A birthday counts as set only when both day and month are known; the year is not
            // used.
            if (obj?.DateOfBirth != null && obj.DateOfBirth.Day != null && obj.DateOfBirth.Month != null)
            {
                // 1904 is a leap year, so a stored 29 February still makes a valid date.
                BirthdateItemViewModel.Value = new DateTime(
                    1904,
                    obj.DateOfBirth.Month.Value,
                    obj.DateOfBirth.Day.Value);

                // Once set, the birthday is hidden, locked and no longer editable in this screen.
                BirthdateItemViewModel.HelperText = string.Empty;
                BirthdateItemViewModel.IsSecure = true;
                BirthdateItemViewModel.IsReadOnly = true;

                IsBirthdayEditable = false;
            }
            else
            {
                // Example: with a DayMonth format the hint reads in upper case with an age of 13
                // filled in.
                BirthdateItemViewModel.HelperText = string.Format(Strings.UserInfo_Birthday_HelperText, DateFormat.DayMonth.ToString().ToUpper(), 13);
                IsBirthdayEditable = true;
            }
        }

        private async Task SaveAsync()
        {
            // Invalid input stops here; the errors have already been shown on the fields.
            if (GetIsFieldsInputValid() == false)
            {
                return;
            }

            var userProfile = new Core.Services.User.Models.UpdateUserProfile
            {
                FirstName = FirstNameItemViewModel.Text,
                LastName = LastNameItemViewModel.Text,
                Phone = CleanPhoneNumber,
                DateOfBirth = BirthdateItemViewModel.Value,
                AcceptTermsAndConditions = true
            };

            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _userService.UpdateProfileAsync(userProfile, default))
                .OnSuccess(OnUserProfileUpdateSuccess)
                .OnError<Exception>(OnUserProfileUpdateError)
                .ExecuteAsync();
        }

        private void OnUserProfileUpdateSuccess()
        {
            // The snapshot is dropped because the saved values are now the baseline.
            _profileInfoSnapshot = null;
            IsEditMode = false;
            _userInteractionService.ShowInAppMessageNotification(Strings.Profile_UserNotification_Message_ChangesSaved);
            Application.Analytics.Analytics.Current.TrackProfile(true);
        }


        private void OnUserProfileUpdateError(OperationError<Exception> operationError)
        {
            var handled = false;

            // Errors other than validation errors are left unhandled for the operation's default
            // handling.
            if (!(operationError.Exception is Core.Exceptions.ValidationException validationException))
            {
                operationError.Handled = false;
                return;
            }

            // Each field check runs on its own, so several fields can show server errors at once.
            if (validationException.IsFirstNameValidateError(out var firstNameErrorMessage))
            {
                FirstNameItemViewModel.ErrorMessage = firstNameErrorMessage;
                handled = true;
            }

            if (validationException.IsLastNameValidateError(out var lastNameErrorMessage))
            {
                LastNameItemViewModel.ErrorMessage = lastNameErrorMessage;
                handled = true;
            }

            if (validationException.IsPhoneValidateError(out var phoneErrorMessage))
            {
                PhoneNumberItemViewModel.ErrorMessage = phoneErrorMessage;
                handled = true;
            }

            // The error counts as handled only if at least one field took a message; tracking
            // always happens for validation errors.
            operationError.Handled = handled;
            Application.Analytics.Analytics.Current.TrackProfile(false, GetErrorsList());
        }

        /// <summary>
        /// Without a prior Edit the snapshot is null and all four fields are cleared.
        /// </summary>
        private Task CancelAsync()
        {
            FirstNameItemViewModel.Text = _profileInfoSnapshot?.FirstName;
            LastNameItemViewModel.Text = _profileInfoSnapshot?.LastName;
            PhoneNumberItemViewModel.Text = _profileInfoSnapshot?.PhoneNumber;
            BirthdateItemViewModel.Value = _profileInfoSnapshot?.Birthday;

            IsEditMode = false;
            // The snapshot is cleared after leaving edit mode so a later Cancel cannot restore
            // stale values.
            _profileInfoSnapshot = null;
            return Task.CompletedTask;
        }

        private void Edit()
        {
            _profileInfoSnapshot = new ProfileInfoSnapshot
            {
                FirstName = FirstNameItemViewModel.Text,
                LastName = LastNameItemViewModel.Text,
                PhoneNumber = PhoneNumberItemViewModel.Text,
                Birthday = BirthdateItemViewModel.Value
            };

            IsEditMode = true;
            Application.Analytics.Analytics.Current.TrackEditProfile();
        }

        /// <summary>
        /// Copies each field's error from Errors, or null when there is none, so an earlier message
        /// is removed once fixed.
        /// </summary>
        private bool GetIsFieldsInputValid()
        {
            var validationResult = _validator.Validate(this);

            FirstNameItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(FirstNameItemViewModel));
            LastNameItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(LastNameItemViewModel));
            PhoneNumberItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(PhoneNumberItemViewModel));
            BirthdateItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(BirthdateItemViewModel));

            return validationResult;
        }

        /// <summary>
        /// Only non-blank messages are sent to analytics; an empty list means no field shows an
        /// error.
        /// </summary>
        private IList<string> GetErrorsList()
        {
            return new List<string>
            {
                FirstNameItemViewModel.ErrorMessage,
                LastNameItemViewModel.ErrorMessage,
                PhoneNumberItemViewModel.ErrorMessage,
                BirthdateItemViewModel.ErrorMessage
            }.Where(e => !string.IsNullOrWhiteSpace(e)).ToList();
        }
    }

    public class ProfileInfoViewModelValidator : AbstractValidator<ProfileInfoViewModel>
    {
        public ProfileInfoViewModelValidator()
        {
            // Per rule, checks stop at the first failure, so each field gets one message.
            CascadeMode = CascadeMode.StopOnFirstFailure;

            RuleFor(profileInfo => profileInfo.FirstNameItemViewModel.Text)
                .NotEmpty().WithMessage(Strings.Validation_FirstName_NotEmpty_Text)
                .OverridePropertyName(nameof(ProfileInfoViewModel.FirstNameItemViewModel));

            RuleFor(profileInfo => profileInfo.LastNameItemViewModel.Text)
                .NotEmpty().WithMessage(Strings.Validation_LastName_NotEmpty_Text)
                .OverridePropertyName(nameof(ProfileInfoViewModel.LastNameItemViewModel));

            // The phone is checked with formatting removed and must have exactly 10 characters;
            // both failures reuse the same message.
            RuleFor(profileInfo => profileInfo.CleanPhoneNumber)
                .NotEmpty().WithMessage(Strings.Validation_Phone_NotEmpty_Text)
                .Length(10).WithMessage(Strings.Validation_Phone_NotEmpty_Text)
                .OverridePropertyName(nameof(ProfileInfoViewModel.PhoneNumberItemViewModel));

            // A birthday already on record is not checked again.
            When(profileInfoViewModel => profileInfoViewModel.IsBirthdayEditable, () =>
            {
                RuleFor(signUp => signUp.BirthdateItemViewModel.Value)
                    .Must(date =>
                    {
                        if (!date.HasValue)
                        {
                            // An empty birthday is allowed.
                            return true;
                        }

                        var value = date.Value;

                        if (value > DateTime.Now)
                        {
                            return false;
                        }

                        // Age in whole years: born 20 June, checked 10 June, with a year
                        // difference of 13, gives 12 and fails.
                        var ageDifference = DateTime.Now.Year - value.Year;

                        if (value.Month > DateTime.Now.Month || (value.Month == DateTime.Now.Month && value.Day > DateTime.Now.Day))
                        {
                            ageDifference--;
                        }

                        return ageDifference >= 13;
                    })
                    .WithMessage(string.Format(Strings.UserInfo_Birthday_HelperText, DateFormat.DayMonth.ToString().ToUpper(), 13))
                    .OverridePropertyName(nameof(ProfileInfoViewModel.BirthdateItemViewModel));
            });
        }
    }
}
