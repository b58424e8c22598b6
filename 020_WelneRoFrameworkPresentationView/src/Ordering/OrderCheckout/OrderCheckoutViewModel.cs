/*
 * Drives the checkout screen. InitializeAsync builds the component view models, then loads the
 * checkout order. OnActivate waits for that to finish before wiring the components to the order
 * streams. PlaceOrderAsync validates the screen and builds a PaymentInfo from the chosen gift
 * card, credit card or wallet, then submits it. A successful submit tracks the purchase, opens the
 * confirmation and closes this screen with an Ok result. Missing, invalid or mistimed orders go to
 * their own error handlers, which are shared by the load and the submit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.OloPayment;
using WelneRo.Framework.Core.Services.OloPayment.Command;
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Ordering.Navigation;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Services;
using WelneRo.Framework.Presentation.Views.Ordering.ChangeOrderConfiguration;
using WelneRo.Framework.Presentation.Views.Ordering.Components.DeliveryInstructions;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderContactInfo;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips;
using WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.ContactInfo;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.OrderSummary;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.PaymentMethods;
using WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation;
using WelneRo.Framework.Resources;
using WelneRo.Framework.User.Session;
using WelneRo.Framework.Views;
using Microsoft.Extensions.Logging;
using FrameworkOrderingNavigationService = WelneRo.Framework.Ordering.Navigation.IOrderingNavigationService;
using IOrderingNavigationService = WelneRo.Framework.Presentation.Views.Ordering.IOrderingNavigationService;
using SubmitOrderResponse = WelneRo.Framework.Core.Services.OloPayment.SubmitOrderResponse;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout
{
    /// <summary>
    /// Checkout screen: order details, tips, delivery instructions, contact info (guests), payment
    /// methods and the order summary. Placing the order submits the selected payment and opens the
    /// confirmation; the screen closes with an OrderCheckoutResult.
    /// </summary>
    public class OrderCheckoutViewModel : LifecycleViewModelBase, ILifecycleViewModelWithResult<OrderCheckoutResult>,
        ILifecycleViewModelWithResultHandler, IViewModelWithLoadingStatus
    {
        /// <summary>
        /// Session information keys read in CreatePaymentInfoAsync for signed-in users only. Guest
        /// and wallet payments never look them up.
        /// </summary>
        private const string PaymentProviderKey = "ExternalProviderName";
        private const string PaymentProviderTokenKey = "ExternalAccessToken";

        /// <summary>
        /// Completed at the end of InitializeAsync. OnActivate awaits it so that it never touches a
        /// component view model before it has been created.
        /// </summary>
        private readonly TaskCompletionSource<bool> _initializationCompletionSource = new TaskCompletionSource<bool>();

        private readonly INavigationService _navigationService;
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly FrameworkOrderingNavigationService _frameworkOrderingNavigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IGetCheckoutOrderCommand _getCheckoutOrderCommand;
        private readonly ISubmitOrderCommand _submitOrderCommand;
        private readonly ICreateNewOrderCommand _createNewOrderCommand;
        private readonly IRebuildCartCommand _rebuildCartCommand;
        private readonly IOrderRepository _orderRepository;
        private readonly IUserService _userService;
        private readonly IUserShortProfileService _userShortProfileService;
        private readonly ISessionInfoContainer _sessionInfoContainer;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IFeatureTogglesService _featureTogglesService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IOrderDetailsInteractor _orderDetailsInteractor;
        private readonly ICheckoutOrderContainer _checkoutOrderContainer;
        private readonly IOrderTipsInteractor _orderTipsInteractor;
        private readonly IDeliveryInstructionInfoInteractor _deliveryInstructionInfoInteractor;
        private readonly IChangeOrderConfigurationInteractor _changeOrderConfigurationInteractor;
        private readonly IPaymentMethodInteractor _paymentMethodInteractor;
        private readonly IToggleFeatureConfig _toggleFeatureConfig;
        private readonly IInvalidOrderTimeInteractor _invalidOrderTimeInteractor;
        private readonly IEnvironmentConfig _environmentConfig;
        private readonly IPurchaseAnalyticsEventFactory _purchaseAnalyticsEventFactory;
        private readonly IFreedomPayService _freedomPayService;
        private readonly IPaymentService _paymentService;
        private readonly IRecaptchaEnterpriseService _recaptchaEnterpriseService;
        private readonly IApplicationContextService _applicationContextService;

        /// <summary>
        /// Null until the initial load succeeds, then replaced whenever CheckoutOrderChanged emits.
        /// Validate refuses to place an order while it has no Order.
        /// </summary>
        private CheckoutOrder _checkoutOrder;
        private bool _isGuest;

        public OrderCheckoutViewModel(
            INavigationService navigationService,
            IOrderingNavigationService orderingNavigationService,
            FrameworkOrderingNavigationService frameworkOrderingNavigationService,
            IOperationFactory operationFactory,
            IGetCheckoutOrderCommand getCheckoutOrderCommand,
            ISubmitOrderCommand submitOrderCommand,
            ICreateNewOrderCommand createNewOrderCommand,
            IRebuildCartCommand rebuildCartCommand,
            IOrderRepository orderRepository,
            IUserService userService,
            IUserShortProfileService userShortProfileService,
            ISessionInfoContainer sessionInfoContainer,
            ISchedulerProvider schedulerProvider,
            IFeatureTogglesService featureTogglesService,
            IUserInteractionService userInteractionService,
            IOrderDetailsInteractor orderDetailsInteractor,
            ICheckoutOrderContainer checkoutOrderContainer,
            IOrderTipsInteractor orderTipsInteractor,
            IDeliveryInstructionInfoInteractor deliveryInstructionInfoInteractor,
            IChangeOrderConfigurationInteractor changeOrderConfigurationInteractor,
            IPaymentMethodInteractor paymentMethodInteractor,
            IToggleFeatureConfig toggleFeatureConfig,
            IInvalidOrderTimeInteractor invalidOrderTimeInteractor,
            IEnvironmentConfig environmentConfig,
            IPurchaseAnalyticsEventFactory purchaseAnalyticsEventFactory,
            IFreedomPayService freedomPayService,
            IPaymentService paymentService,
            IRecaptchaEnterpriseService recaptchaEnterpriseService,
            IApplicationContextService applicationContextService)
        {
            _navigationService = navigationService;
            _orderingNavigationService = orderingNavigationService;
            _frameworkOrderingNavigationService = frameworkOrderingNavigationService;
            _operationFactory = operationFactory;
            _getCheckoutOrderCommand = getCheckoutOrderCommand;
            _submitOrderCommand = submitOrderCommand;
            _createNewOrderCommand = createNewOrderCommand;
            _rebuildCartCommand = rebuildCartCommand;
            _orderRepository = orderRepository;
            _userService = userService;
            _userShortProfileService = userShortProfileService;
            _sessionInfoContainer = sessionInfoContainer;
            _schedulerProvider = schedulerProvider;
            _featureTogglesService = featureTogglesService;
            _userInteractionService = userInteractionService;
            _checkoutOrderContainer = checkoutOrderContainer;
            _paymentMethodInteractor = paymentMethodInteractor;
            _toggleFeatureConfig = toggleFeatureConfig;
            _invalidOrderTimeInteractor = invalidOrderTimeInteractor;
            _environmentConfig = environmentConfig;
            _purchaseAnalyticsEventFactory = purchaseAnalyticsEventFactory;
            _freedomPayService = freedomPayService;
            _paymentService = paymentService;
            _recaptchaEnterpriseService = recaptchaEnterpriseService;
            _applicationContextService = applicationContextService;

            // The components run their operations under this screen's loading and error handling.
            _orderDetailsInteractor = orderDetailsInteractor;
            _orderDetailsInteractor.SetOperationFactory(operationFactory);
            _orderTipsInteractor = orderTipsInteractor;
            _orderTipsInteractor.SetOperationFactory(operationFactory);
            _deliveryInstructionInfoInteractor = deliveryInstructionInfoInteractor;
            _deliveryInstructionInfoInteractor.SetOperationFactory(operationFactory);
            _changeOrderConfigurationInteractor = changeOrderConfigurationInteractor;
            _changeOrderConfigurationInteractor.SetOperationFactory(operationFactory);
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public Interaction<string> HighlightInvalidFieldInteraction { get; } = new Interaction<string>();

        /// <summary>
        /// Screenshots are blocked only in the production environment (card data is on screen).
        /// </summary>
        public bool PreventTakingScreenshot => _environmentConfig.CurrentEnvironment == CurrentEnvironment.Prod;

        public string Title => Strings.Checkout_Title_Text;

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

        public OrderDetailsViewModel OrderDetailsViewModel { get; private set; }

        public OrderTipsViewModel OrderTipsViewModel { get; private set; }

        public DeliveryInstructionInfoViewModel DeliveryInstructionInfoViewModel { get; private set; }

        /// <summary>
        /// Only guests enter contact info; null for signed-in users.
        /// </summary>
        public OrderContactInfoViewModel OrderContactInfoViewModel { get; private set; }

        public CheckoutPaymentMethodsViewModel CheckoutPaymentMethodsViewModel { get; private set; }

        public CheckoutOrderSummaryViewModel CheckoutOrderSummaryViewModel { get; private set; }

        /// <summary>
        /// Disabled while an operation shows the loading indicator, so an order is not placed twice.
        /// </summary>
        public Command PlaceOrderCommand => CommandProvider.GetForAsync(PlaceOrderAsync, () => !ActivityIndicatorViewModel.IsLoading);

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            // Both interactors receive this screen before the components and the order load below
            // use them.
            _invalidOrderTimeInteractor?.Init(this);
            _paymentMethodInteractor.Initialize(this);

            // Must be known before the contact info row is created or skipped below.
            // CreatePaymentInfoAsync also reads it to choose guest or user payment info.
            IsGuest = await _userService.IsGuestAsync();

            OrderDetailsViewModel = new OrderDetailsViewModel(_featureTogglesService, _orderDetailsInteractor, hasHeader: true, canBeModified: true);
            OrderTipsViewModel = new OrderTipsViewModel(_orderTipsInteractor);
            DeliveryInstructionInfoViewModel = new DeliveryInstructionInfoViewModel(
                _deliveryInstructionInfoInteractor,
                Strings.OrderCheckout_DeliveryInstructionsButton,
                NavigateToDeliveryInstructionsAsync);
            if (IsGuest)
            {
                OrderContactInfoViewModel = new OrderContactInfoViewModel(
                    Strings.Checkout_OrderDetails_AddContactInfo_Text,
                    Strings.Checkout_OrderDetails_ContactInfo_Text,
                    NavigateToContactInfoAsync);
            }

            // The gift card toggle is read once here, so a toggle change takes effect only when
            // the screen is recreated.
            CheckoutPaymentMethodsViewModel = new CheckoutPaymentMethodsViewModel(
                _schedulerProvider,
                _paymentMethodInteractor,
                _orderRepository,
                _applicationContextService,
                _userService,
                _featureTogglesService.IsGiftCardsPaymentEnabled(),
                null);
            CheckoutOrderSummaryViewModel = new CheckoutOrderSummaryViewModel(_toggleFeatureConfig, _orderTipsInteractor, _frameworkOrderingNavigationService);
            // The view may have bound before the components above existed.
            RaisePropertyChanged(string.Empty);

            // The order is loaded after the components exist, under the loading indicator.
            // OrderNotFoundException closes the screen, OrderInvalidException offers a rebuild or
            // a new order, and InvalidOrderTimeException goes to its interactor.
            await _operationFactory
                  .Create(this)
                  .WithLoadingNotification()
                  .WithExpressionAsync(cancellationToken => _getCheckoutOrderCommand.InvokeAsync(true, cancellationToken))
                  .OnSuccess(checkoutOrder => _checkoutOrder = checkoutOrder)
                  .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                  .OnErrorAsync<OrderInvalidException>(OnOrderInvalidErrorAsync)
                  .OnErrorAsync<InvalidOrderTimeException>(_invalidOrderTimeInteractor.HandleInvalidOrderTimeErrorAsync)
                  .ExecuteAsync();

            // TrySetResult does not throw if the source has already completed.
            _initializationCompletionSource.TrySetResult(true);
        }

        /// <summary>
        /// This is async void, so the caller does not wait for the wiring below. An exception
        /// thrown after the await is not returned to the caller.
        /// </summary>
        protected override async void OnActivate()
        {
            base.OnActivate();

            // The child view models exist only once InitializeAsync has finished.
            await _initializationCompletionSource.Task;

            // Keeps _checkoutOrder current while other parts of the app change it. ObserveOn
            // delivers each change on the dispatcher, where PlaceOrderAsync reads the field.
            _checkoutOrderContainer.CheckoutOrderChanged
                                   .SubscribeOn(_schedulerProvider.TaskPool)
                                   .ObserveOn(_schedulerProvider.Dispatcher)
                                   .Subscribe(checkoutOrder => _checkoutOrder = checkoutOrder)
                                   .TrackBy(LifecycleDisposable);

            // One observable is shared by every component. Each Init call below adds its own
            // subscription.
            var orderObservable = _orderRepository.OrderChanged
                                                  .SubscribeOn(_schedulerProvider.TaskPool)
                                                  .ObserveOn(_schedulerProvider.Dispatcher);

            OrderDetailsViewModel.Init(this, orderObservable, LifecycleDisposable);
            OrderTipsViewModel.Init(this, orderObservable, LifecycleDisposable, LifecycleCancellationToken);
            // The delivery instructions row takes a CompositeDisposable; it is disposed with the lifecycle.
            var deliveryInstructionsDisposable = new CompositeDisposable();
            LifecycleDisposable.Add(deliveryInstructionsDisposable);
            DeliveryInstructionInfoViewModel.Init(this, orderObservable, deliveryInstructionsDisposable, LifecycleCancellationToken);
            // Null-conditional because the contact row exists only for guests.
            OrderContactInfoViewModel?.Init(orderObservable, LifecycleDisposable);
            CheckoutPaymentMethodsViewModel.Init(orderObservable, LifecycleDisposable);
            CheckoutOrderSummaryViewModel.Init(this, orderObservable, LifecycleDisposable, LifecycleCancellationToken);
        }

        /// <summary>
        /// Every returned result is offered to all components, and each one handles only what
        /// concerns it. The null-conditionals cover a result arriving before InitializeAsync has
        /// created them. Delivery instructions are handled by the interactor, not by its view
        /// model.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            OrderDetailsViewModel?.HandleResult(resultCode, result);
            OrderTipsViewModel?.HandleResult(resultCode, result);
            _deliveryInstructionInfoInteractor.HandleResult(resultCode, result);
            OrderContactInfoViewModel?.HandleResult(resultCode, result);
            CheckoutPaymentMethodsViewModel?.HandleResult(resultCode, result);
            CheckoutOrderSummaryViewModel?.HandleResult(resultCode, result);
        }

        public void SetResult(ResultCode resultCode, OrderCheckoutResult result)
        {
            _orderingNavigationService.NavigateBack(this, resultCode, result);
        }

        /// <summary>
        /// Does nothing while the order is not loaded. Otherwise it passes the current special
        /// instructions so the editor opens pre-filled.
        /// </summary>
        private Task NavigateToDeliveryInstructionsAsync()
        {
            var order = _checkoutOrder?.Order;
            return order == null
                ? Task.CompletedTask
                : _deliveryInstructionInfoInteractor.NavigateToSetDeliveryInstructionsAsync(
                    order, order.DeliveryInfo.DispatchInfo?.DeliveryAddress?.SpecialInstructions);
        }

        private Task NavigateToContactInfoAsync()
        {
            // Pre-fills the contact screen with what the guest has already entered. This is only
            // reachable from the contact row, which exists for guests alone.
            var parameters = new ContactInfoParameters
            {
                FirstName = OrderContactInfoViewModel.FirstName,
                LastName = OrderContactInfoViewModel.LastName,
                Email = OrderContactInfoViewModel.Email,
                PhoneNumber = OrderContactInfoViewModel.Phone
            };
            _orderingNavigationService.NavigateToContactInfo(this, parameters);
            return Task.CompletedTask;
        }

        private void NavigateBack()
        {
            _orderingNavigationService.NavigateBack(this);
        }

        /// <summary>
        /// Checks the screen's fields in display order and highlights the first invalid one.
        /// </summary>
        private bool Validate()
        {
            // Contact info is checked before payment methods, so only the first failing section is
            // highlighted. For example, a guest with empty contact info and no card sees only the
            // contact section highlighted.
            string invalidFieldKey = null;

            // A wallet payment brings the payer's details, so the contact section is hidden and not checked.
            if (OrderContactInfoViewModel != null && !CheckoutPaymentMethodsViewModel.CreditCardPaymentMethodViewModel.HideContactInfo &&
                !OrderContactInfoViewModel.IsValid())
            {
                invalidFieldKey = OrderContactInfoViewModel.Key;
            }
            else if (!CheckoutPaymentMethodsViewModel.IsValid())
            {
                invalidFieldKey = CheckoutPaymentMethodsViewModel.Key;
            }

            if (invalidFieldKey == null)
            {
                // When every field is valid, the result still depends on the order having loaded.
                // A missing order returns false without highlighting anything.
                return _checkoutOrder?.Order != null;
            }

            HighlightInvalidFieldInteraction.RaiseRequested(invalidFieldKey);
            return false;
        }

        /// <summary>
        /// Validation runs before anything is read, because it guarantees _checkoutOrder.Order is
        /// not null on the next lines.
        /// </summary>
        private async Task PlaceOrderAsync()
        {
            if (!Validate())
            {
                return;
            }

            // The order and the selected cards are captured before the operation starts. A
            // selection change during submission therefore does not alter what is paid.
            var order = _checkoutOrder.Order;
            var giftCard = CheckoutPaymentMethodsViewModel.SelectedGiftCard;
            var creditCard = CheckoutPaymentMethodsViewModel.SelectedCreditCard;

            // Payment info is built inside the expression, so a refused wallet authorization fails
            // the operation like a failed submit. The specific order exceptions are matched before
            // the catch-all, which shows the exception message in an in-app notification.
            await _operationFactory
                  .Create(this)
                  .WithLoadingNotification()
                  .WithExpressionAsync(async _ => await _submitOrderCommand.InvokeAsync(await CreatePaymentInfoAsync(order, creditCard, giftCard)))
                  .OnSuccessAsync((response, _) => OnOrderSubmittedAsync(response, order, creditCard, giftCard))
                  .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                  .OnErrorAsync<OrderInvalidException>(OnOrderInvalidErrorAsync)
                  .OnErrorAsync<InvalidOrderTimeException>(_invalidOrderTimeInteractor.HandleInvalidOrderTimeErrorAsync)
                  .OnError<Exception>(error => _userInteractionService.ShowInAppErrorNotification(error.Exception.Message))
                  .ExecuteAsync(LifecycleCancellationToken);
        }

        /// <summary>
        /// The gift card pays what its balance covers and the credit card pays the rest; with only
        /// one of them selected it pays the whole total.
        /// </summary>
        private async Task<PaymentInfo> CreatePaymentInfoAsync(
            Order order,
            CreditCardPaymentMethodItemViewModel creditCard,
            GiftCardPaymentMethodItemViewModel giftCard)
        {
            // A Google Pay credit card takes the wallet path, and any selected gift card is left
            // out of the payment.
            if (creditCard?.FreedomPayPaymentType == WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod.BillingAccountType.GPay)
            {
                return await CreateDigitalPaymentInfoAsync(order);
            }

            // Converted to decimal so the split between cards is exact money arithmetic.
            var total = (decimal)order.Total;
            var billingAccounts = new List<BillingAccountDataModel>();

            if (giftCard != null)
            {
                // With a credit card, the gift card pays at most its balance; a null balance
                // counts as 0. For example, a total of 30 with a balance of 12 gives 12 on the
                // gift card and 18 on the credit card. A balance of 50 gives 30 and 0. With no
                // credit card, the gift card is charged the whole 30.
                var giftCardAmount = creditCard == null ? total : Math.Min(total, (decimal)(giftCard.Balance ?? 0));
                // New cards send their entered details, while saved ones send only their billing
                // account id.
                billingAccounts.Add(giftCard.IsNewCard
                    ? BillingAccountDataModel.CreateForNewGiftCard(0, giftCard.GiftCardInfo.CardNumber, giftCard.GiftCardInfo.PinCode, giftCard.GiftCardInfo.ShouldSaveCard, giftCardAmount)
                    : BillingAccountDataModel.CreateForSavedPayment(giftCard.BillingAccount.Id, giftCardAmount));
                // What remains after the gift card's share is what the credit card is charged.
                total -= giftCardAmount;
            }

            if (creditCard != null)
            {
                var cardInfo = creditCard.CardInfo;
                // A guest's card is never saved, whatever ShouldSaveCard says.
                billingAccounts.Add(creditCard.IsNewCard
                    ? BillingAccountDataModel.CreateForNewCreditCard(cardInfo.CardNumber, cardInfo.SecurityCode, cardInfo.ExpirationYear, cardInfo.ExpirationMonth, cardInfo.Zip, cardInfo.ShouldSaveCard && !IsGuest, total)
                    : BillingAccountDataModel.CreateForSavedPayment(creditCard.BillingAccount.Id, total));
            }

            if (IsGuest)
            {
                // Guests identify themselves with the contact info they entered; signed-in users
                // do so below with their profile id.
                return PaymentInfo.CreateForGuestWithMultiplePayments(order.Id, OrderContactInfoViewModel.FirstName, OrderContactInfoViewModel.LastName,
                    OrderContactInfoViewModel.Email, OrderContactInfoViewModel.Phone, billingAccounts.ToArray());
            }

            var profile = await _userShortProfileService.GetShortProfileAsync();
            var sessionInfo = await _sessionInfoContainer.GetSessionInfoAsync();
            // A missing key leaves the out value at its default, and that value is passed on
            // unchanged.
            sessionInfo.Information.TryGetValue(PaymentProviderKey, out var paymentProvider);
            sessionInfo.Information.TryGetValue(PaymentProviderTokenKey, out var paymentProviderToken);

            return PaymentInfo.CreateForUserWithMultiplePayments(order.Id, profile.Id.ToString(), paymentProvider, paymentProviderToken, billingAccounts.ToArray());
        }

        /// <summary>
        /// The wallet authorizes the whole total and supplies the payer's card and contact details;
        /// a refused authorization fails the submit with the wallet's message.
        /// </summary>
        private async Task<PaymentInfo> CreateDigitalPaymentInfoAsync(Order order)
        {
            var wallet = await _freedomPayService.AuthorizePayment((decimal)order.Total);
            if (!wallet.IsSuccess)
            {
                throw new InvalidOperationException(wallet.ErrorMessage);
            }

            // The guest and user variants receive the same wallet data; only the factory method
            // differs.
            return IsGuest
                ? PaymentInfo.CreateForGuestWithDigitalPayment(order.Id, 0, wallet.CardLastFour, wallet.CardType, wallet.BillingZipCode,
                    wallet.FirstName, wallet.LastName, wallet.Email, wallet.PhoneNumber, false, wallet.Token)
                : PaymentInfo.CreateForUserWithDigitalPayment(order.Id, 0, wallet.CardLastFour, wallet.CardType, wallet.BillingZipCode,
                    wallet.FirstName, wallet.LastName, wallet.Email, wallet.PhoneNumber, false, wallet.Token);
        }

        private async Task OnOrderSubmittedAsync(
            SubmitOrderResponse response,
            Order order,
            CreditCardPaymentMethodItemViewModel creditCard,
            GiftCardPaymentMethodItemViewModel giftCard)
        {
            // Recomputed with the split rule of CreatePaymentInfoAsync, but from the submitted
            // response's total. Null means no gift card was used. For example, a response total of
            // 25.5 with a balance of 10 and a credit card gives 10.
            var giftCardAmount = giftCard == null ? (double?)null : creditCard == null ? response.Total : Math.Min(response.Total, giftCard.Balance ?? 0);
            var purchaseEvent = await _purchaseAnalyticsEventFactory.CreatePurchaseEventAsync(
                response, order, giftCard != null, creditCard != null, giftCard?.CardProvider, giftCardAmount, giftCard?.Balance);
            // The purchase is tracked before the screen navigates away.
            WelneRo.Framework.Application.Analytics.Analytics.Current.TrackEcommercePurchase(purchaseEvent);

            // The confirmation is opened first. This screen is then closed with an empty Ok
            // result.
            _orderingNavigationService.NavigateToOrderConfirmation(this, CreateOrderConfirmationParameters(response, order, giftCardAmount));
            SetResult(ResultCode.Ok, new OrderCheckoutResult());
        }

        private static OrderConfirmationParameters CreateOrderConfirmationParameters(SubmitOrderResponse response, Order order, double? giftCardAmount)
        {
            // Falls back to RestaurantInfo when the order has no location info.
            var location = order.Location?.LocationInfo ?? order.RestaurantInfo;
            var parameters = new OrderConfirmationParameters
            {
                OrderId = response.Id,
                Title = Strings.OrderConfirmation_OrderPlaced_Title,
                OrderNumber = response.OloId,
                Subtotal = response.Subtotal,
                TotalTaxesAndFees = response.SalesTax + response.TotalFees,
                Total = response.Total,
                HasDiscount = response.Discount > 0,
                Discount = response.Discount,
                HasDeliveryFee = response.CustomerHandoffCharge > 0,
                DeliveryFee = response.CustomerHandoffCharge,
                HasTip = response.Tip > 0,
                Tip = response.Tip,
                LocationName = location?.Name,
                LocationAddress = location?.Address,
                LocationPhoneNumber = location?.PhoneNumber,
                LocationLatitude = double.TryParse(location?.Latitude, out var latitude) ? latitude : 0,
                LocationLongitude = double.TryParse(location?.Longitude, out var longitude) ? longitude : 0,
                DeliveryMode = order.DeliveryMode,
                PickupTime = order.TimeWanted ?? order.EarliestReadyTime ?? DateTime.Now,
                DeliveryAdditionalInfo = order.DeliveryInfo.DispatchInfo?.DeliveryAddress?.StreetAddress,
                TableNumber = order.DeliveryInfo.TableSideInfo?.TableNumber,
                HasGiftCard = giftCardAmount.HasValue,
                UsedGiftCardBalance = giftCardAmount ?? 0
            };
            parameters.SetProductsInfo(order.Products);
            return parameters;
        }

        private void OnOrderNotFoundError(OperationError<OrderNotFoundException> error)
        {
            // The basket is gone: leave checkout and tell the review screen why.
            var message = error.Exception.IsOrderExpired ? Strings.Order_ExpiredNotification : null;
            SetResult(ResultCode.Ok, new OrderCheckoutResult(message));
        }

        private async Task OnOrderInvalidErrorAsync(OperationError<OrderInvalidException> error, CancellationToken cancellationToken)
        {
            // The flyout returns the chosen option's index. Index 0 rebuilds the cart and 1
            // creates a new order. Any other value, such as a dismissal, leaves the order as it is
            // and keeps the screen open.
            var optionIndex = await _userInteractionService.ShowTwoOptionsFlyoutAsync(
                Strings.BasketValidationError_Title,
                error.Exception.Message,
                Strings.BasketValidationError_UpdateOrder,
                Strings.BasketValidationError_ResetOrder,
                Strings.BasketValidationError_Warning);

            if (optionIndex == 0)
            {
                await _rebuildCartCommand.InvokeAsync(cancellationToken);
            }
            else if (optionIndex == 1)
            {
                await _createNewOrderCommand.InvokeAsync(cancellationToken);
            }
        }
    }
}
