/*
 * Backs the add-card screen, which has five text inputs, a save-card flag, an apply command and a
 * back command. InitializeAsync loads the guest flag and wires each input's focus-change command
 * to a per-field check; that check runs the full validator but refreshes only the field that lost
 * focus. ApplyCard validates everything and copies each Errors entry into its field; on success it
 * navigates back with an AddCreditCardResult. Either way it reports the outcome and the hints of
 * fields still in error to analytics. Errors is read under the keys the validator gives each rule
 * through OverridePropertyName, which are the names of the input properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Validation;
using FlexiMvvm.ViewModels;
using FluentValidation;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Views.PaymentMethods;
using WelneRo.Framework.Views;
using Strings =  WelneRo.Framework.Resources.Strings;

namespace WelneRo.Framework.Presentation.Views.CreditCard
{
    public class AddCreditCardViewModel : LifecycleViewModel, ILifecycleViewModelWithResult<AddCreditCardResult>, IViewModelWithLoadingStatus, IValidatableViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IUserService _userService;
        /// <summary>
        /// Wraps the injected FluentValidation validator; its Validate result decides whether a
        /// card is applied.
        /// </summary>
        private readonly IViewModelValidator<AddCreditCardViewModel> _viewModelValidator;

        private bool _isGuest;
        private bool _shouldSaveCard;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public TextInputViewModel FullNameItemViewModel { get; } = TextInputViewModelFactory.CreateForFullName(
            "FullNameItemViewModel",
            Strings.AddCreditCard_FullName_Placeholder_Text);

        public TextInputViewModel CardNumberItemViewModel { get; } = TextInputViewModelFactory.CreateForCreditCardNumber(
            "CardNumberItemViewModel",
            Strings.AddCreditCard_CardNumber_Placeholder_Text);

        public TextInputViewModel SecurityCodeItemViewModel { get; } = TextInputViewModelFactory.CreateForCreditCardSecurityCode(
            "SecurityCodeItemViewModel",
            Strings.AddCreditCard_SecurityCode_Placeholder_Text);

        public TextInputViewModel ExpirationDateItemViewModel { get; } = TextInputViewModelFactory.CreateForCreditCardExpirationDate(
            "ExpirationDateItemViewModel",
            Strings.AddCreditCard_ExpirationDate_Placeholder_Text);

        public TextInputViewModel ZipCodeItemViewModel { get; } = TextInputViewModelFactory.CreateForZipCode(
            "ZipCodeItemViewModel",
            Strings.AddCreditCard_ZipCode_Placeholder_Text);

        /// <summary>
        /// Field error messages keyed by input property name, for example
        /// "CardNumberItemViewModel", and read after each Validate call.
        /// </summary>
        public ObservableDictionary<string, string> Errors { get; } = new ObservableDictionary<string, string>();

        public AddCreditCardViewModel(
            INavigationService navigationService,
            IUserService userService,
            IValidator<AddCreditCardViewModel> validator)
        {
            // The constructor only stores dependencies; the input commands are attached later, in
            // InitializeAsync.
            _navigationService = navigationService;
            _userService = userService;
            _viewModelValidator = new ViewModelValidator<AddCreditCardViewModel>(validator);
        }

        public bool IsGuest
        {
            get => _isGuest;
            private set
            {
                if (_isGuest == value) return;
                _isGuest = value;
                RaisePropertyChanged(nameof(IsGuest));
            }
        }

        public bool ShouldSaveCard
        {
            get => _shouldSaveCard;
            set
            {
                if (_shouldSaveCard == value) return;
                _shouldSaveCard = value;
                // Also notifies ApplyCardCommand, so anything bound to that command re-reads it
                // when the save choice changes.
                RaisePropertyChanged(nameof(ApplyCardCommand));
                RaisePropertyChanged(nameof(ShouldSaveCard));
            }
        }

        public Command ApplyCardCommand => CommandProvider.Get(ApplyCard);
        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        /// <summary>
        /// The guest flag is awaited first, so the focus-change commands are not attached until the
        /// guest lookup completes.
        /// </summary>
        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);
            IsGuest = await _userService.IsGuestAsync();
            FullNameItemViewModel.FocusChangeCommand = CommandProvider.Get<string>(CreditCardValidationCheck);
            CardNumberItemViewModel.FocusChangeCommand = CommandProvider.Get<string>(CreditCardValidationCheck);
            SecurityCodeItemViewModel.FocusChangeCommand = CommandProvider.Get<string>(CreditCardValidationCheck);
            ExpirationDateItemViewModel.FocusChangeCommand = CommandProvider.Get<string>(CreditCardValidationCheck);
            ZipCodeItemViewModel.FocusChangeCommand = CommandProvider.Get<string>(CreditCardValidationCheck);
        }

        /// <summary>
        /// Validation runs first so that each field's ErrorMessage is current before
        /// GetInvalidFieldNames reads it for analytics. On success the result is handed to
        /// SetResult, which navigates back, and the analytics call follows that navigation.
        /// </summary>
        private void ApplyCard()
        {
            if (GetIsFieldsInputValid())
            {
                var result = new AddCreditCardResult(
                    FullNameItemViewModel.Text,
                    CardNumberItemViewModel.Text,
                    SecurityCodeItemViewModel.Text,
                    ExpirationDateItemViewModel.Text,
                    ZipCodeItemViewModel.Text,
                    ShouldSaveCard);

                SetResult(ResultCode.Ok, result);
                WelneRo.Framework.Application.Analytics.Analytics.Current.TrackAddCard("credit_card",
                    ShouldSaveCard,
                    true,
                    GetInvalidFieldNames());
            }
            else
            {
                WelneRo.Framework.Application.Analytics.Analytics.Current.TrackAddCard("credit_card",
                    ShouldSaveCard,
                    false,
                    GetInvalidFieldNames());
            }
        }

        /// <summary>
        /// Validates the whole model, then copies each field's entry from Errors into its
        /// ErrorMessage, including fields with no entry, so a message left from an earlier attempt
        /// is replaced. Returns the validator's verdict.
        /// </summary>
        private bool GetIsFieldsInputValid()
        {
            var isValidViewModel = _viewModelValidator.Validate(this);

            FullNameItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(FullNameItemViewModel));
            CardNumberItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(CardNumberItemViewModel));
            SecurityCodeItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(SecurityCodeItemViewModel));
            ExpirationDateItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(ExpirationDateItemViewModel));
            ZipCodeItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(ZipCodeItemViewModel));

            return isValidViewModel;
        }

        /// <summary>
        /// Called with the key of the input that lost focus. Only that input is updated, and only
        /// when it holds text. Leaving an empty card number field therefore keeps its current
        /// message, and a not-empty error is not shown until ApplyCard runs. The other fields keep
        /// their messages even though the whole model was validated.
        /// </summary>
        private void CreditCardValidationCheck(string key)
        {
            _viewModelValidator.Validate(this);
            if (key == FullNameItemViewModel.Key && !string.IsNullOrEmpty(FullNameItemViewModel.Text))
            {
                FullNameItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(FullNameItemViewModel));
            }

            if (key == CardNumberItemViewModel.Key && !string.IsNullOrEmpty(CardNumberItemViewModel.Text))
            {
                CardNumberItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(CardNumberItemViewModel));
            }

            if (key == SecurityCodeItemViewModel.Key && !string.IsNullOrEmpty(SecurityCodeItemViewModel.Text))
            {
                SecurityCodeItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(SecurityCodeItemViewModel));
            }

            if (key == ExpirationDateItemViewModel.Key && !string.IsNullOrEmpty(ExpirationDateItemViewModel.Text))
            {
                ExpirationDateItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(ExpirationDateItemViewModel));
            }

            if (key == ZipCodeItemViewModel.Key && !string.IsNullOrEmpty(ZipCodeItemViewModel.Text))
            {
                ZipCodeItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(ZipCodeItemViewModel));
            }
        }

        /// <summary>
        /// Returns the Hint of each input whose ErrorMessage is not blank, in screen order; a field
        /// with no message, or only whitespace, is left out.
        /// </summary>
        private IList<string> GetInvalidFieldNames()
        {
            return new[]
                {
                    FullNameItemViewModel,
                    CardNumberItemViewModel,
                    SecurityCodeItemViewModel,
                    ExpirationDateItemViewModel,
                    ZipCodeItemViewModel
                }
                .Where(field => !string.IsNullOrWhiteSpace(field.ErrorMessage))
                .Select(field => field.Hint)
                .ToList();
        }

        /// <summary>
        /// Navigates back without a result, unlike SetResult.
        /// </summary>
        private void NavigateBack()
        {
            _navigationService.NavigateBack(this);
        }

        /// <summary>
        /// Navigates back carrying the result code and the card data to the screen that opened this
        /// one.
        /// </summary>
        public void SetResult(ResultCode resultCode, AddCreditCardResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }
    }
}
