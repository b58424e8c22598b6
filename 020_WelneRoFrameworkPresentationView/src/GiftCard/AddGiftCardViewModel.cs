/*
 * Validates a gift card number and PIN, then asks the payment service for the card's balance on
 * the current basket. A card with a usable balance is returned to the calling screen as an
 * AddGiftCardResult. Field errors come from the injected FluentValidation validator, wrapped by a
 * ViewModelValidator. Balance failures set ErrorMessage and keep the screen open. IsGuest is
 * loaded once in InitializeAsync, and only the view reads it.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.Validation;
using FlexiMvvm.ViewModels;
using FluentValidation;
using WelneRo.Framework.Core.Services.OloPayment;
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.GiftCard
{
    /// <summary>
    /// Gift card entry form. The fields are validated first; only then is the balance checked
    /// against the current basket, and a card with a usable balance goes back as the result.
    /// </summary>
    public class AddGiftCardViewModel : LifecycleViewModel, ILifecycleViewModelWithResult<AddGiftCardResult>, IViewModelWithLoadingStatus, IValidatableViewModel
    {
        private readonly IOperationFactory _operationFactory;
        private readonly INavigationService _navigationService;
        private readonly IUserService _userService;
        /// <summary>
        /// Built in the constructor from the injected IValidator rather than injected directly.
        /// ApplyGiftCardAsync calls Validate on it before any network request.
        /// </summary>
        private readonly IViewModelValidator<AddGiftCardViewModel> _viewModelValidator;
        private readonly IPaymentService _paymentService;
        private readonly IOrderRepository _orderRepository;

        private string _cardNumber;
        private string _pinCode;
        private bool _shouldSaveCard;
        private bool _isGuest;
        private string _errorMessage;

        public AddGiftCardViewModel(
            IOperationFactory operationFactory,
            INavigationService navigationService,
            IUserService userService,
            IValidator<AddGiftCardViewModel> validator,
            IPaymentService paymentService,
            IOrderRepository orderRepository)
        {
            _operationFactory = operationFactory;
            _navigationService = navigationService;
            _userService = userService;
            _viewModelValidator = new ViewModelValidator<AddGiftCardViewModel>(validator);
            _paymentService = paymentService;
            _orderRepository = orderRepository;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Validation messages keyed by property name (CardNumber, PinCode).
        /// </summary>
        public ObservableDictionary<string, string> Errors { get; } = new ObservableDictionary<string, string>();

        public string CardNumber
        {
            get => _cardNumber;
            set
            {
                // Ordinal comparison treats two nulls as equal, so resetting an unchanged value
                // raises no PropertyChanged.
                if (string.Equals(_cardNumber, value, StringComparison.Ordinal)) return;
                _cardNumber = value;
                RaisePropertyChanged(nameof(CardNumber));
            }
        }

        public string PinCode
        {
            get => _pinCode;
            set
            {
                if (string.Equals(_pinCode, value, StringComparison.Ordinal)) return;
                _pinCode = value;
                RaisePropertyChanged(nameof(PinCode));
            }
        }

        public bool ShouldSaveCard
        {
            get => _shouldSaveCard;
            set
            {
                if (_shouldSaveCard == value) return;
                _shouldSaveCard = value;
                RaisePropertyChanged(nameof(ShouldSaveCard));
            }
        }

        /// <summary>
        /// Set only by InitializeAsync. It stays false until IsGuestAsync has returned.
        /// </summary>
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

        /// <summary>
        /// The balance check's failure text; cleared at the start of each attempt.
        /// </summary>
        public string ErrorMessage
        {
            get => _errorMessage;
            private set
            {
                if (string.Equals(_errorMessage, value, StringComparison.Ordinal)) return;
                _errorMessage = value;
                RaisePropertyChanged(nameof(ErrorMessage));
            }
        }

        /// <summary>
        /// ApplyGiftCardAsync is wrapped as an async command, and NavigateBackCommand below as a
        /// plain one.
        /// </summary>
        public Command ApplyGiftCardCommand => CommandProvider.GetForAsync(ApplyGiftCardAsync);
        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);
            // Runs after the base initialization so that the lifecycle is set up before the user
            // service is awaited.
            IsGuest = await _userService.IsGuestAsync();
        }

        /// <summary>
        /// No balance request is sent while either field is invalid.
        /// </summary>
        private async Task ApplyGiftCardAsync()
        {
            // Cleared before validation as well, so a field error is never shown beside the
            // previous attempt's balance message.
            ErrorMessage = string.Empty;
            if (!_viewModelValidator.Validate(this))
            {
                return;
            }

            // No OnError handler is attached here. A failed request therefore never reaches
            // OnSuccess, and SetResult is not called.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(RetrieveBalanceAsync)
                .OnSuccess(balance =>
                {
                    // A rejected card and a card with nothing on it both keep the screen open.
                    if (!balance.Success || !balance.IsValidBalance)
                    {
                        // balance.Message may be the same text as the last attempt. The setter
                        // then raises no notification.
                        ErrorMessage = balance.Message;
                        return;
                    }

                    // The entered number, PIN and save flag travel back with the confirmed
                    // balance. SetResult closes the screen.
                    SetResult(ResultCode.Ok, new AddGiftCardResult(CardNumber, PinCode, ShouldSaveCard, balance.Balance));
                })
                .ExecuteAsync();
        }

        /// <summary>
        /// The balance is asked for the current basket under its gift card billing scheme.
        /// </summary>
        private async Task<BillingBalanceModel> RetrieveBalanceAsync(CancellationToken cancellationToken)
        {
            // The order id is needed twice: once to list billing schemes and once for the balance
            // request.
            var order = await _orderRepository.GetOrderAsync();
            var billingSchemes = await _paymentService.GetBillingSchemesAsync(order.Id, cancellationToken);
            // First throws InvalidOperationException when the basket offers no gift card scheme.
            // The operation then fails, and no balance request is sent.
            var giftCardScheme = billingSchemes.First(scheme => scheme.Type == BillingSchemeType.GiftCard);

            // The same cancellation token covers both service calls, so cancelling stops either
            // stage.
            return await _paymentService.RetrieveGiftCardBalanceByBasketAsync(CardNumber, PinCode, order.Id, giftCardScheme.Id, cancellationToken);
        }

        /// <summary>
        /// Closes without a result, unlike SetResult.
        /// </summary>
        private void NavigateBack()
        {
            _navigationService.NavigateBack(this);
        }

        public void SetResult(ResultCode resultCode, AddGiftCardResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }
    }
}
