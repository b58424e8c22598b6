/*
 * Backs the guest contact-details form for an order: first name, last name, email and phone are
 * prefilled from the navigation parameters and edited through bound properties. Validation runs
 * only when SaveCommand executes, and it fills the four error properties. A valid save returns the
 * entered values to the previous screen with ResultCode.Ok. CloseCommand returns
 * ResultCode.Canceled with an empty result. Both paths report an analytics event, and a failed
 * save names the fields that did not pass.
 */
using System;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Domain.Validators;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderGuestPersonalInfo
{
    public class OrderGuestPersonalInfoViewModel
            : LifecycleViewModel<OrderGuestPersonalInfoViewModelParameters>,
              ILifecycleViewModelWithResult<PersonalInfoResult>, IViewModelWithLoadingStatus
    {
        /// <summary>
        /// Exposed for views that show a loading indicator; nothing in this class changes its
        /// state.
        /// </summary>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Used only by SetResult to leave this screen with a result.
        /// </summary>
        private INavigationService _navigationService;

        /// <summary>
        /// Backing fields; the error fields stay null until the first save attempt runs validation.
        /// </summary>
        private string email;
        private string emailValidationError;
        private string firstName;
        private string firstNameValidationError;
        private string lastName;
        private string lastNameValidationError;
        private string phone;
        private string phoneValidationError;

        public OrderGuestPersonalInfoViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public string Email
        {
            get
            {
                return email;
            }
            set
            {
                // An ordinal comparison skips notifications when the value is unchanged, including
                // null to null.
                if (string.Equals(email, value, StringComparison.Ordinal))
                {
                    return;
                }
                email = value;

                // Every field change also raises a SaveCommand notification so bindings on the
                // command are refreshed.
                RaisePropertyChanged(nameof(SaveCommand));
                RaisePropertyChanged(nameof(Email));
            }
        }

        public string EmailValidationError
        {
            get
            {
                return emailValidationError;
            }
            // Only IsValid and IsValidPhone set the error properties; typing in a field does not
            // clear its error.
            private set
            {
                if (string.Equals(emailValidationError, value, StringComparison.Ordinal))
                {
                    return;
                }
                emailValidationError = value;

                RaisePropertyChanged(nameof(SaveCommand));
                RaisePropertyChanged(nameof(EmailValidationError));
            }
        }

        public string FirstName
        {
            get
            {
                return firstName;
            }
            set
            {
                if (string.Equals(firstName, value, StringComparison.Ordinal))
                {
                    return;
                }
                firstName = value;

                RaisePropertyChanged(nameof(SaveCommand));
                RaisePropertyChanged(nameof(FirstName));
            }
        }

        public string FirstNameValidationError
        {
            get
            {
                return firstNameValidationError;
            }
            private set
            {
                if (string.Equals(firstNameValidationError, value, StringComparison.Ordinal))
                {
                    return;
                }
                firstNameValidationError = value;

                RaisePropertyChanged(nameof(SaveCommand));
                RaisePropertyChanged(nameof(FirstNameValidationError));
            }
        }

        public string LastName
        {
            get
            {
                return lastName;
            }
            set
            {
                if (string.Equals(lastName, value, StringComparison.Ordinal))
                {
                    return;
                }
                lastName = value;

                RaisePropertyChanged(nameof(SaveCommand));
                RaisePropertyChanged(nameof(LastName));
            }
        }

        public string LastNameValidationError
        {
            get
            {
                return lastNameValidationError;
            }
            private set
            {
                if (string.Equals(lastNameValidationError, value, StringComparison.Ordinal))
                {
                    return;
                }
                lastNameValidationError = value;

                RaisePropertyChanged(nameof(SaveCommand));
                RaisePropertyChanged(nameof(LastNameValidationError));
            }
        }

        public string Phone
        {
            get
            {
                return phone;
            }
            set
            {
                if (string.Equals(phone, value, StringComparison.Ordinal))
                {
                    return;
                }
                phone = value;

                RaisePropertyChanged(nameof(SaveCommand));
                RaisePropertyChanged(nameof(Phone));
            }
        }

        public string PhoneValidationError
        {
            get
            {
                return phoneValidationError;
            }
            private set
            {
                if (string.Equals(phoneValidationError, value, StringComparison.Ordinal))
                {
                    return;
                }
                phoneValidationError = value;

                RaisePropertyChanged(nameof(SaveCommand));
                RaisePropertyChanged(nameof(PhoneValidationError));
            }
        }

        public Command CloseCommand
        {
            get
            {
                // Wraps NavigateBack, which cancels the screen without validating.
                return CommandProvider.Get(NavigateBack);
            }
        }

        public Command SaveCommand
        {
            get
            {
                // Wraps Save, so the command stays executable and validation happens only inside
                // Save.
                return CommandProvider.Get(Save);
            }
        }

        public override void Initialize(OrderGuestPersonalInfoViewModelParameters parameters, bool recreated)
        {
            // The base initialization runs before the fields are filled. A null parameters object
            // throws on the next line.
            base.Initialize(parameters, recreated);

            // Assigning through the setters raises change notifications, so bound views show the
            // prefilled values.
            FirstName = parameters.FirstName;
            LastName = parameters.LastName;
            Phone = parameters.PhoneNumber;
            Email = parameters.Email;
        }

        public void SetResult(ResultCode resultCode, PersonalInfoResult result)
        {
            // Leaving the screen is the only way a result is delivered; the navigation service
            // receives this view model together with the code and the result.
            _navigationService.NavigateBack(this, resultCode, result);
        }

        private bool IsValid()
        {
            // The non-short-circuit & runs all four checks even after one fails, so every error
            // message is refreshed. For example, with a bad email and other fields valid, false &
            // true & true & true gives false, and all errors are still updated. With &&, a stale
            // error could stay on a later field.
            var isValid = EmailValidator.Validate(Email, out var emailValidationError)
                        & LastNameValidator.Validate(LastName, out var lastNameValidationError)
                        & FirstNameValidator.Validate(FirstName, out var firstNameValidationError)
                        & IsValidPhone(Phone);

            // The validators' outputs replace any earlier errors. The phone error is not set here;
            // IsValidPhone sets it itself.
            EmailValidationError = emailValidationError;
            LastNameValidationError = lastNameValidationError;
            FirstNameValidationError = firstNameValidationError;

            return isValid;
        }

        private bool IsValidPhone(string phone)
        {
            // Cleared first so an earlier phone error does not survive a now-valid number.
            PhoneValidationError = string.Empty;
            // A blank or whitespace-only phone gets its own resource message, and PhoneValidator
            // is not called for it.
            if (string.IsNullOrWhiteSpace(phone))
            {
                this.PhoneValidationError = Strings.OrderPersonalInfo_Validation_PhoneEmpty;
                return false;
            }

            // The local out variable shadows the field of the same name, so the error is stored
            // through the property to raise notifications.
            var isValid = PhoneValidator.Validate(phone, out var phoneValidationError);
            if (!isValid)
            {
                this.PhoneValidationError = phoneValidationError;
                return false;
            }

            return true;
        }

        private void NavigateBack()
        {
            Analytics.Current.TrackContactInformation("back");
            // All four values are default, which is null for strings; callers must check the code
            // before reading them.
            SetResult(ResultCode.Canceled, new PersonalInfoResult(default, default, default, default));
        }

        private void Save()
        {
            if (IsValid())
            {
                Analytics.Current.TrackContactInformation("continue", true);
                // Returns the values as currently entered, without trimming.
                SetResult(ResultCode.Ok, new PersonalInfoResult(FirstName, LastName, Email, Phone));
            }
            else
            {
                // Builds a semicolon-terminated list of failed fields in a fixed order, using the
                // errors that IsValid just set. For example, if the first name and phone fail, the
                // result is "first name;phone;". A whitespace-only error counts as no failure.
                var error = string.Empty;

                if (!string.IsNullOrWhiteSpace(FirstNameValidationError))
                {
                    error += "first name;";
                }

                if (!string.IsNullOrWhiteSpace(LastNameValidationError))
                {
                    error += "last name;";
                }

                if (!string.IsNullOrWhiteSpace(EmailValidationError))
                {
                    error += "email;";
                }

                if (!string.IsNullOrWhiteSpace(PhoneValidationError))
                {
                    error += "phone;";
                }

                Analytics.Current.TrackContactInformation("continue", false, error);
            }
        }
    }
}
