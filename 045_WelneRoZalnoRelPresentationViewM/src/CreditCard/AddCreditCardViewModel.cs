/*
 * Backs the add-card dialog of checkout. The view binds five text fields, a save-card flag and a
 * guest flag, and each text field has its own validation message. ApplyCard runs the static
 * CardInfo validators over all fields and publishes every message. Only when all of them pass does
 * it hand a new CardInfo to the checkout mediator and navigate back. The back command leaves
 * without touching the mediator, and IsGuest is copied from the parameters in Initialize.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.CreditCard
{
    /// <summary>
    /// Collects a payment card on the checkout screen. When every field passes CardInfo's checks
    /// the card goes to the checkout mediator and the dialog closes.
    /// </summary>
    public class AddCreditCardViewModel : LifecycleViewModel<AddCreditCardParameters>
    {
        private readonly INavigationService _navigationService;
        private readonly IOrderCheckoutMediator _orderCheckoutMediator;
        /// <summary>
        /// The card fields hold raw text exactly as typed. Nothing in this class parses them; the
        /// CardInfo validators decide what counts as valid.
        /// </summary>
        private string _fullName;
        private string _fullNameValidationMessage;
        private string _cardNumber;
        private string _cardNumberValidationMessage;
        private string _securityCode;
        private string _securityCodeValidationMessage;
        private string _expirationDate;
        private string _expirationDateValidationMessage;
        private string _zipCode;
        private string _zipCodeValidationMessage;
        /// <summary>
        /// Sent as the last CardInfo constructor argument, so the mediator gets the save choice
        /// together with the card.
        /// </summary>
        private bool _shouldSaveCard;
        private bool _isGuest;

        public AddCreditCardViewModel(INavigationService navigationService, IOrderCheckoutMediator orderCheckoutMediator)
        {
            _navigationService = navigationService;
            _orderCheckoutMediator = orderCheckoutMediator;
        }

        public Command ApplyCardCommand => CommandProvider.Get(ApplyCard);

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        public string FullName
        {
            get => _fullName;
            set => SetValue(ref _fullName, value);
        }

        public string FullNameValidationMessage
        {
            get => _fullNameValidationMessage;
            // The message setters are private, so messages only ever come from ApplyCard.
            private set => SetValue(ref _fullNameValidationMessage, value);
        }

        public string CardNumber
        {
            get => _cardNumber;
            set => SetValue(ref _cardNumber, value);
        }

        public string CardNumberValidationMessage
        {
            get => _cardNumberValidationMessage;
            private set => SetValue(ref _cardNumberValidationMessage, value);
        }

        public string SecurityCode
        {
            get => _securityCode;
            set => SetValue(ref _securityCode, value);
        }

        public string SecurityCodeValidationMessage
        {
            get => _securityCodeValidationMessage;
            private set => SetValue(ref _securityCodeValidationMessage, value);
        }

        public string ExpirationDate
        {
            get => _expirationDate;
            set => SetValue(ref _expirationDate, value);
        }

        public string ExpirationDateValidationMessage
        {
            get => _expirationDateValidationMessage;
            private set => SetValue(ref _expirationDateValidationMessage, value);
        }

        public string ZipCode
        {
            get => _zipCode;
            set => SetValue(ref _zipCode, value);
        }

        public string ZipCodeValidationMessage
        {
            get => _zipCodeValidationMessage;
            private set => SetValue(ref _zipCodeValidationMessage, value);
        }

        public bool ShouldSaveCard
        {
            get => _shouldSaveCard;
            set => SetValue(ref _shouldSaveCard, value);
        }

        public bool IsGuest
        {
            get => _isGuest;
            private set => SetValue(ref _isGuest, value);
        }

        public override void Initialize(AddCreditCardParameters parameters, bool recreated)
        {
            // The base initialisation runs before the guest flag is read from the parameters.
            base.Initialize(parameters, recreated);

            // Runs on every Initialize, including a recreated one, so the flag always matches the
            // parameters passed in.
            IsGuest = parameters.IsGuest;
        }

        /// <summary>
        /// Every field is checked on each attempt, so all messages show at once and a fixed
        /// field's message clears.
        /// </summary>
        private void ApplyCard()
        {
            // The &= operator does not short-circuit, so every validator runs even after one
            // fails. For example, an empty name and a bad zip code both produce messages in the
            // same attempt.
            var isValid = CardInfo.ValidateFullName(FullName, out var fullNameMessage);
            isValid &= CardInfo.ValidateCardNumber(CardNumber, out var cardNumberMessage);
            isValid &= CardInfo.ValidateSecurityCode(SecurityCode, out var securityCodeMessage);
            isValid &= CardInfo.ValidateExpirationDate(ExpirationDate, out var expirationDateMessage);
            isValid &= CardInfo.ValidateZipCode(ZipCode, out var zipCodeMessage);

            // Messages are assigned before the isValid check. A field that now passes therefore
            // gets its validator's current message in place of an older error.
            FullNameValidationMessage = fullNameMessage;
            CardNumberValidationMessage = cardNumberMessage;
            SecurityCodeValidationMessage = securityCodeMessage;
            ExpirationDateValidationMessage = expirationDateMessage;
            ZipCodeValidationMessage = zipCodeMessage;

            // If any check failed, the mediator is left untouched and the dialog stays open.
            if (!isValid)
            {
                return;
            }

            // The mediator receives the card before navigation, so checkout already holds it when
            // the dialog closes.
            _orderCheckoutMediator.SetCreditCardInfo(
                new CardInfo(FullName, CardNumber, SecurityCode, ExpirationDate, ZipCode, ShouldSaveCard));
            NavigateBack();
        }

        /// <summary>
        /// Closes without a result. The add path and the back path differ only in whether the
        /// mediator was called first.
        /// </summary>
        private void NavigateBack() =>
            _navigationService.NavigateBack(this);
    }
}
