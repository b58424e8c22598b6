/*
 * Backs the account details screen. On initialization it loads the user's profile through the
 * operation pipeline, copies names, email, phone and birthdate into bindable properties, and keeps
 * the loaded profile as the baseline. Edits flow back through the property setters, each raising a
 * change notification only when the value really differs. Saving first runs all four field
 * validators, then sends an update in which unchanged names and phone are left null. On success it
 * navigates back; a phone error reported by the server is shown instead. The birthdate stays
 * read-only when the stored profile already has a day and month.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Account.AccountInfo
{
    using WelneRo.ZalnoRel.Application.Utils;
    using System;
    using System.Threading.Tasks;
    using FlexiMvvm.Commands;
    using FlexiMvvm.ViewModels;
    using FlexiMvvm.Operations;
    using WelneRo.Framework.Globalization.Formatters;
    using WelneRo.Framework.Views;
    using WelneRo.Framework.Views.DatePicker;
    using WelneRo.ZalnoRel.Application.Domain.Exceptions;
    using WelneRo.ZalnoRel.Application.Domain.Validators;
    using WelneRo.ZalnoRel.Application.Services.User;
    using WelneRo.ZalnoRel.Common.Resources;
    using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models;
    using WelneRo.ZalnoRel.Presentation.Navigation;
    using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
    using static WelneRo.Framework.Operations.OperationBuilderExtensions;

    public class AccountInfoViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
    {
        private readonly IOperationFactory _operationFactory;
        private readonly IUserService _userService;
        private readonly INavigationService _navigationService;

        /// <summary>
        /// Profile from the last successful load, used by SaveChangesAsync to decide which names
        /// and phone to send; it stays null until the load succeeds.
        /// </summary>
        private WelneRo.ZalnoRel.Application.Services.User.UserProfile _originalUserInfo;
        /// <summary>
        /// Starts read-only so the birthdate cannot be edited while the profile is still loading;
        /// InitializeAsync clears it only when the stored birthdate lacks a day or month.
        /// </summary>
        private bool _isBirthdateReadonly = true;
        private string _firstName;
        private string _firstNameValidationError;
        private string _lastName;
        private string _lastNameValidationError;
        private string _phone;
        private string _email;
        private string _birthdateText;
        private DateTime? _birthdate;
        private string _phoneValidationError;
        private string _birthdateValidationError;

        public DatePickerMode BirthdateDatePickerMode { get; } = DatePickerMode.DayMonth;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public AccountInfoViewModel(
            INavigationService navigationService,
            IUserService userService,
            IOperationFactory operationFactory)
        {
            _navigationService = navigationService;
            _operationFactory = operationFactory;
            _userService = userService;
        }

        public string FirstName
        {
            get => _firstName;
            set
            {
                // The ordinal comparison skips the notification when the text is unchanged, so
                // rebinding the same value does not ripple back into the view.
                if (string.Equals(_firstName, value, System.StringComparison.Ordinal)) return;
                _firstName = value;
                RaisePropertyChanged(nameof(FirstName));
            }
        }

        public string FirstNameValidationError
        {
            get => _firstNameValidationError;
            private set
            {
                if (string.Equals(_firstNameValidationError, value, System.StringComparison.Ordinal)) return;
                _firstNameValidationError = value;
                RaisePropertyChanged(nameof(FirstNameValidationError));
            }
        }

        public string LastName
        {
            get => _lastName;
            set
            {
                if (string.Equals(_lastName, value, System.StringComparison.Ordinal)) return;
                _lastName = value;
                RaisePropertyChanged(nameof(LastName));
            }
        }

        public string LastNameValidationError
        {
            get => _lastNameValidationError;
            private set
            {
                if (string.Equals(_lastNameValidationError, value, System.StringComparison.Ordinal)) return;
                _lastNameValidationError = value;
                RaisePropertyChanged(nameof(LastNameValidationError));
            }
        }

        public string Phone
        {
            get => _phone;
            set
            {
                if (string.Equals(_phone, value, System.StringComparison.Ordinal)) return;
                _phone = value;
                RaisePropertyChanged(nameof(Phone));
            }
        }

        public string PhoneValidationError
        {
            get => _phoneValidationError;
            private set
            {
                if (string.Equals(_phoneValidationError, value, System.StringComparison.Ordinal)) return;
                _phoneValidationError = value;
                RaisePropertyChanged(nameof(PhoneValidationError));
            }
        }

        public string Email
        {
            get => _email;
            set
            {
                if (string.Equals(_email, value, System.StringComparison.Ordinal)) return;
                _email = value;
                RaisePropertyChanged(nameof(Email));
            }
        }

        public bool IsBirthdateReadonly
        {
            get => _isBirthdateReadonly;
            private set
            {
                if (_isBirthdateReadonly == value) return;
                _isBirthdateReadonly = value;
                RaisePropertyChanged(nameof(IsBirthdateReadonly));
            }
        }

        public string BirthdateText
        {
            get => _birthdateText;
            set
            {
                if (string.Equals(_birthdateText, value, System.StringComparison.Ordinal)) return;
                _birthdateText = value;
                RaisePropertyChanged(nameof(BirthdateText));
            }
        }

        public DateTime? Birthdate
        {
            get => _birthdate;
            set
            {
                // Nullable equality treats two nulls as equal, so setting null over null raises
                // nothing.
                if (Birthdate.Equals(value)) return;
                _birthdate = value;
                RaisePropertyChanged(nameof(Birthdate));
            }
        }

        /// <summary>
        /// Rebuilt on every read by inserting the upper-cased name of the picker's date format and
        /// the number 13 into the localized helper template.
        /// </summary>
        public string BirthdayHelperText => string.Format(Strings.UserInfo_Birthday_HelperText, (BirthdateDatePickerMode == DatePickerMode.DayMonth
                ? DateFormat.DayMonth
                : DateFormat.DayMonthYear).ToString().ToUpper(), 13);

        public string BirthdateValidationError
        {
            get => _birthdateValidationError;
            private set
            {
                if (string.Equals(_birthdateValidationError, value, StringComparison.Ordinal)) return;
                _birthdateValidationError = value;
                RaisePropertyChanged(nameof(BirthdateValidationError));
            }
        }

        public Command SaveChangesCommand => CommandProvider.GetForAsync(SaveChangesAsync);

        public Command NavigateToChangePasswordCommand => CommandProvider.Get(NavigateToChangePassword);

        public Command BackCommand => CommandProvider.Get(NavigateBack);

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            // The profile request runs with a loading notification, and the success handler runs
            // only after the request completes without error.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _userService.GetProfileAsync(cancellationToken))
                .OnSuccess(userProfile =>
                {
                    _originalUserInfo = userProfile;
                    FirstName = _originalUserInfo.FirstName;
                    LastName = _originalUserInfo.LastName;
                    Email = _originalUserInfo.Email;

                    // A birthdate counts as set only when it has both a day and a month. Otherwise
                    // the picker is unlocked, and Birthdate and BirthdateText keep whatever they
                    // already held.
                    if (_originalUserInfo.DateOfBirth is not null &&
                        _originalUserInfo.DateOfBirth.Day is not null &&
                        _originalUserInfo.DateOfBirth.Month is not null)
                    {
                        IsBirthdateReadonly = true;
                        BirthdateText = CustomDateToStringFormatter.ToFormattedDate(_originalUserInfo.DateOfBirth);
                        Birthdate = _originalUserInfo.DateOfBirth.ToDateTime();
                    }
                    else
                    {
                        IsBirthdateReadonly = false;
                    }

                    Phone = _originalUserInfo.Phone;
                })
                .ExecuteAsync();
        }

        private async Task SaveChangesAsync()
        {
            // Nothing is sent when any validator fails; IsValid has already pushed the error texts
            // to the view.
            if (IsValid())
            {
                // The phone is compared and sent in cleaned form, so formatting characters typed
                // in the view do not by themselves count as a change, as long as the stored phone
                // uses the same cleaned form.
                var formattedPhone = PhoneNumberFormatter.CleanFormattedPhone(Phone);

                // Names and phone are sent only when they differ from the loaded profile;
                // otherwise they are null. For example, with a loaded first name "Ann" and an
                // untouched field, FirstName goes out as null. The birthdate is sent every time.
                // If the profile never loaded, the null-conditional comparisons make every
                // non-null field count as changed.
                var updatedUserProfile = new UpdateUserProfile
                {
                    FirstName = FirstName != _originalUserInfo?.FirstName ? FirstName : null,
                    LastName = LastName != _originalUserInfo?.LastName ? LastName : null,
                    Phone = formattedPhone != _originalUserInfo?.Phone ? formattedPhone : null,
                    DateOfBirth = Birthdate,
                };

                await _operationFactory
                    .Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(cancellationToken =>
                        _userService.UpdateProfileAsync(updatedUserProfile, cancellationToken))
                    .OnSuccessAsync((_, token) =>
                    {
                        // The handler receives the token given to ExecuteAsync; once the lifecycle
                        // token is cancelled, the screen does not navigate away.
                        if (!token.IsCancellationRequested)
                        {
                            NavigateBack();
                        }

                        return Task.CompletedTask;
                    })
                    .OnError<ValidationException>(handler =>
                    {
                        // Only a server validation error that maps to the phone is shown, under
                        // the phone field; other ValidationException cases leave the view
                        // unchanged in this handler.
                        if (handler.Exception.IsPhoneValidateError(out string errorMessage))
                        {
                            PhoneValidationError = errorMessage;
                        }
                    })
                    .ExecuteAsync(LifecycleCancellationToken);
            }
        }

        private void NavigateToChangePassword() => _navigationService.NavigateToChangePassword(this);

        private bool IsValid()
        {
            // The single & instead of && makes every validator run even after one fails, so all
            // four error texts are refreshed together. For example, an empty last name and a bad
            // phone both show their messages in one save attempt.
            var isValid = LastNameValidator.Validate(LastName, out var lastNameError) &
                FirstNameValidator.Validate(FirstName, out var firstNameError) &
                PhoneValidator.Validate(Phone, out var phoneError) &
                BirthdateValidator.Validate(Birthdate, out var birthdateError);

            // Assigning all four validator outputs replaces any messages left from the previous
            // attempt.
            LastNameValidationError = lastNameError;
            FirstNameValidationError = firstNameError;
            PhoneValidationError = phoneError;
            BirthdateValidationError = birthdateError;

            return isValid;
        }

        private void NavigateBack() => _navigationService.NavigateBack(this);
    }
}
