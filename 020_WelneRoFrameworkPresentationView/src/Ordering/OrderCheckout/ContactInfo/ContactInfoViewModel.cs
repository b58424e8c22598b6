/*
 * Edits contact details during checkout: first name, last name, phone number and email. Initialize
 * copies any given parameters into the four text inputs. SaveAsync trims the email and validates
 * with the injected FluentValidation rules. The validator writes failures into Errors under the
 * input property names, and GetIsFieldsInputValid copies them onto each input's ErrorMessage. On
 * success the values go back to the caller as a ContactInfoResult with code Ok; on failure the
 * screen stays open with its messages. The back command leaves without a result.
 */
using System.Threading.Tasks;
using FluentValidation;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Views;
using WelneRo.Framework.Resources;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Validation;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Globalization.Formatters;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.ContactInfo
{
    public class ContactInfoViewModel : LifecycleViewModel<ContactInfoParameters>, IValidatableViewModel, IViewModelWithLoadingStatus, ILifecycleViewModelWithResult<ContactInfoResult>
    {
        private readonly IViewModelValidator<ContactInfoViewModel> _validator;
        private readonly INavigationService _navigationService;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();
        public ObservableDictionary<string, string> Errors { get; } = new ObservableDictionary<string, string>();

        public TextInputViewModel FirstNameItemViewModel { get; } = TextInputViewModelFactory.CreateForFirstName(nameof(FirstNameItemViewModel), Strings.SignUp_FirstName_Placeholder_Text);
        public TextInputViewModel LastNameItemViewModel { get; } = TextInputViewModelFactory.CreateForLastName(nameof(LastNameItemViewModel), Strings.SignUp_LastName_Placeholder_Text);
        public TextInputViewModel PhoneNumberItemViewModel { get; } = TextInputViewModelFactory.CreateForPhoneNumber(nameof(PhoneNumberItemViewModel), Strings.SignUp_PhoneNumber_Placeholder_Text);
        public TextInputViewModel EmailItemViewModel { get; } = TextInputViewModelFactory.CreateForEmail(nameof(EmailItemViewModel), Strings.SignUp_Email_Placeholder_Text);

        
        public ContactInfoViewModel(
            INavigationService navigationService,
            IValidator<ContactInfoViewModel> validator
        )
        {
            // The FluentValidation validator is wrapped so that its failures are collected into
            // this view model's Errors dictionary.
            _validator = new ViewModelValidator<ContactInfoViewModel>(validator);
            _navigationService = navigationService;
        }

        /// <summary>
        /// Validation checks the phone number in this cleaned form, while the result returns the
        /// raw input text.
        /// </summary>
        public string CleanPhoneNumber => PhoneNumberFormatter.CleanFormattedPhone(PhoneNumberItemViewModel.Text);

        public Command SaveCommand => CommandProvider.GetForAsync(SaveAsync);
        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);
        
        public override void Initialize(ContactInfoParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);

            // Without parameters the inputs keep the state the factory gave them.
            if (parameters != null)
            {
                FirstNameItemViewModel.Text = parameters.FirstName;
                LastNameItemViewModel.Text = parameters.LastName;
                PhoneNumberItemViewModel.Text = parameters.PhoneNumber;
                EmailItemViewModel.Text = parameters.Email;
            }
        }

        private Task SaveAsync()
        {
            // Trimming before validation keeps surrounding spaces from failing the email-format
            // rule, and the trimmed value is the one returned.
            EmailItemViewModel.Text = EmailItemViewModel.Text?.Trim();
            // When validation fails, nothing is navigated and the command simply completes.
            if (GetIsFieldsInputValid())
            {
                var contactInfoResult = new ContactInfoResult()
                {
                    FirstName = FirstNameItemViewModel.Text,
                    LastName = LastNameItemViewModel.Text,
                    PhoneNumber = PhoneNumberItemViewModel.Text,
                    Email = EmailItemViewModel.Text,
                };
                
                SetResult(ResultCode.Ok, contactInfoResult);
            }

            // All the work is synchronous, so an already-completed task is returned for the async
            // command.
            return Task.CompletedTask;
        }

        private bool GetIsFieldsInputValid()
        {
            bool result = _validator.Validate(this);

            // Each input takes the message stored under its property name. An input with no entry
            // gets the dictionary default, which replaces any message left from an earlier
            // attempt.
            FirstNameItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(FirstNameItemViewModel));
            LastNameItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(LastNameItemViewModel));
            PhoneNumberItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(PhoneNumberItemViewModel));
            EmailItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(EmailItemViewModel));

            return result;
        }

        private void NavigateBack()
        {
            // Navigates back without a result code or result, unlike SetResult.
            _navigationService.NavigateBack(this);
        }


        public void SetResult(ResultCode resultCode, ContactInfoResult result)
        {
            // Only SaveAsync calls this here, with Ok and the validated values.
            _navigationService.NavigateBack(this, resultCode, result);
        }

    }
}
