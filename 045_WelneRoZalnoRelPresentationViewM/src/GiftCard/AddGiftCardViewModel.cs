/*
 * Lets the user enter a gift card for a checkout basket. AddGiftCardParameters carries the basket
 * id, billing scheme id and guest flag, and Initialize copies them into the view model.
 * ApplyGiftCardCommand first validates the card number and PIN locally, filling the two validation
 * messages. Only if both pass does it ask the payment service for the card's balance against that
 * basket and billing scheme. A successful lookup with a valid balance hands a GiftCardInfo to the
 * checkout mediator and goes back. Otherwise ErrorMessage gets a localized reason.
 */
using System;
using System.Threading.Tasks;
using System.Reactive.Threading.Tasks;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using WelneRo.ZalnoRel.Application.Services.Payment;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;
using WelneRo.Framework.Operations;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.TextInput;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.GiftCard
{
    /// <summary>
    /// Values live in the inherited Bundle rather than in fields, so the constructor writes through
    /// the setters and the getters read back whatever the bundle holds.
    /// </summary>
    public class AddGiftCardParameters : Parameters
    {
        public AddGiftCardParameters(string basketId, long billingSchemeId, bool isGuest)
        {
            BasketId = basketId;
            BillingSchemeId = billingSchemeId;
            IsGuest = isGuest;
        }

        public string BasketId
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public long BillingSchemeId
        {
            get => Bundle.GetLong();
            set => Bundle.SetLong(value);
        }

        public bool IsGuest
        {
            get => Bundle.GetBool();
            set => Bundle.SetBool(value);
        }
    }

    public class AddGiftCardViewModel : LifecycleViewModel<AddGiftCardParameters>, IViewModelWithLoadingStatus
    {
        private readonly IOperationFactory _operationFactory;
        private readonly INavigationService _navigationService;
        private readonly IPaymentService _paymentService;
        private readonly IOrderCheckoutMediator _orderCheckoutMediator;
        private string _cardNumber;
        /// <summary>
        /// The mask starts as None and the maximum length as 26. Nothing in this class assigns the
        /// length after the initializer, and its setter is private.
        /// </summary>
        private TextInputMask _cardNumberMask = TextInputMask.None;
        private string _cardNumberValidationMessage;
        private int _cardNumberMaxLength = 26;
        private string _pinCode;
        private string _pinCodeValidationMessage;
        private bool _shouldSaveCard;
        private string _errorMessage;
        /// <summary>
        /// Set in Initialize and passed to the balance lookup; not exposed for binding.
        /// </summary>
        private string _basketId;
        private long _billingSchemeId;
        private bool _isGuest;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public AddGiftCardViewModel(IOperationFactory operationFactory, INavigationService navigationService,
            IPaymentService paymentService, IOrderCheckoutMediator orderCheckoutMediator)
        {
            _operationFactory = operationFactory;
            _navigationService = navigationService;
            _paymentService = paymentService;
            _orderCheckoutMediator = orderCheckoutMediator;
        }

        public Command ApplyGiftCardCommand =>
            CommandProvider.GetForAsync(ApplyGiftCardAsync);

        public Command NavigateBackCommand =>
            CommandProvider.Get(NavigateBack);

        public string CardNumber
        {
            get => _cardNumber;
            set
            {
                if (string.Equals(_cardNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _cardNumber = value;
                RaisePropertyChanged();
            }
        }

        public TextInputMask CardNumberMask
        {
            get => _cardNumberMask;
            set
            {
                if (_cardNumberMask == value)
                {
                    return;
                }

                _cardNumberMask = value;
                RaisePropertyChanged();
            }
        }

        public int CardNumberMaxLength
        {
            get => _cardNumberMaxLength;
            private set
            {
                if (_cardNumberMaxLength == value)
                {
                    return;
                }

                _cardNumberMaxLength = value;
                RaisePropertyChanged();
            }
        }

        public string CardNumberValidationMessage
        {
            get => _cardNumberValidationMessage;
            private set
            {
                if (string.Equals(_cardNumberValidationMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _cardNumberValidationMessage = value;
                RaisePropertyChanged();
            }
        }

        public string PinCode
        {
            get => _pinCode;
            set
            {
                if (string.Equals(_pinCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _pinCode = value;
                RaisePropertyChanged();
            }
        }

        public string PinCodeValidationMessage
        {
            get => _pinCodeValidationMessage;
            private set
            {
                if (string.Equals(_pinCodeValidationMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _pinCodeValidationMessage = value;
                RaisePropertyChanged();
            }
        }

        public bool ShouldSaveCard
        {
            get => _shouldSaveCard;
            set
            {
                if (_shouldSaveCard == value)
                {
                    return;
                }

                _shouldSaveCard = value;
                RaisePropertyChanged();
            }
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            private set
            {
                if (string.Equals(_errorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _errorMessage = value;
                RaisePropertyChanged();
            }
        }

        public bool IsGuest
        {
            get => _isGuest;
            private set
            {
                if (_isGuest == value)
                {
                    return;
                }

                _isGuest = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Parameters are dereferenced directly, so they must not be null.
        /// </summary>
        public override void Initialize(AddGiftCardParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);

            _basketId = parameters.BasketId;
            _billingSchemeId = parameters.BillingSchemeId;
            IsGuest = parameters.IsGuest;
        }

        private async Task ApplyGiftCardAsync()
        {
            // Failing validation returns before any payment call; the reasons are already in the
            // validation message properties.
            if (!ValidateGiftCardInfo()) return;
            
            // A result with Success false and any exception from the lookup both set the
            // incorrect-details message. A zero or otherwise invalid balance gets its own message.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_ =>
                    _paymentService.RetrieveGiftCardBalanceByBasketAsync(CardNumber, PinCode, _basketId, _billingSchemeId))
                .OnSuccess(result =>
                {
                    var balanceModel = result;
                    if (!balanceModel.Success)
                    {
                        ErrorMessage = Strings.AddGiftCard_ErrorMessage_IncorrectDetails;
                        return;
                    }

                    if (!balanceModel.IsValidBalance)
                    {
                        ErrorMessage = Strings.AddGiftCard_ErrorMessage_ZeroBalance;
                        return;
                    }

                    // The card is built from the entered number, PIN, save choice and returned
                    // balance. It is handed to the mediator before NavigateBack, so the info is
                    // set by the time this screen is left.
                    var giftCardInfo = new GiftCardInfo(CardNumber, PinCode, ShouldSaveCard, balanceModel.Balance);
                    _orderCheckoutMediator.SetGiftCardInfo(giftCardInfo);
                    NavigateBack();
                })
                .OnError<Exception>(error => { ErrorMessage = Strings.AddGiftCard_ErrorMessage_IncorrectDetails; })
                .ExecuteAsync();
        }

        /// <summary>
        /// Both checks always run, so both messages update in one pass even when the card number
        /// already fails. Each out value is assigned whether or not its check passed, so a passing
        /// field replaces any earlier message with what the validator returns.
        /// </summary>
        private bool ValidateGiftCardInfo()
        {
            var isValid = true;

            if (!GiftCardInfo.ValidateCardNumber(CardNumber, out var cardNumberError))
            {
                isValid = false;
            }

            CardNumberValidationMessage = cardNumberError;

            if (!GiftCardInfo.ValidatePinCode(PinCode, out var pinCodeError))
            {
                isValid = false;
            }

            PinCodeValidationMessage = pinCodeError;

            return isValid;
        }

        private void NavigateBack() =>
            _navigationService.NavigateBack(this);
    }
}
