/*
 * Drives the checkout view model from opening the screen to placing an order, and drives the tips
 * section as orders arrive. CheckoutHarness wires the view model to interface fakes built by Fake,
 * and its handlers copy what the screen sends (payment, confirmation parameters, close result)
 * into harness properties for the asserts. ImmediateSchedulers runs every scheduled observer on
 * the calling thread, so the asserts can follow a command directly. The order of calls is: build
 * the harness, call OpenAsync (initialize, then activate), then run commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Subjects;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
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
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Services;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Ordering.ChangeOrderConfiguration;
using WelneRo.Framework.Presentation.Views.Ordering.Components.DeliveryInstructions;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips;
using WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout;
using WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation;
using WelneRo.Framework.User.Profile;
using WelneRo.Framework.User.Session;
using Xunit;
using IOrderingNavigationService = WelneRo.Framework.Presentation.Views.Ordering.IOrderingNavigationService;
using SubmitOrderResponse = WelneRo.Framework.Core.Services.OloPayment.SubmitOrderResponse;

namespace WelneRo.Tests.ViewModels
{
    /// <summary>
    /// The framework checkout screen with its real components (payment methods, order details,
    /// tips, summary); the services at its edge are fakes that record what they are given.
    /// </summary>
    public class OrderCheckoutTests
    {
        [Fact]
        public async Task Placing_an_order_spends_the_gift_card_balance_charges_the_rest_to_the_card_and_opens_the_confirmation()
        {
            var checkout = new CheckoutHarness();
            await checkout.OpenAsync();

            // The default saved card comes selected; the gift card is added to it.
            checkout.PaymentMethods.SelectGiftCardCommand.Execute(checkout.PaymentMethods.GiftCardsPaymentMethods.Single().Single());
            // The command is cast to AsyncRelayCommand so the test can await ExecuteAsync, which
            // makes sure the submit fake has run before the asserts read SubmittedPayment.
            await ((AsyncRelayCommand)checkout.ViewModel.PlaceOrderCommand).ExecuteAsync();

            var accounts = checkout.SubmittedPayment.BillingAccounts;
            Assert.Equal("basket-1", checkout.SubmittedPayment.BasketId);
            // The user id is the short profile's Id 42 in text form.
            Assert.Equal("42", checkout.SubmittedPayment.UserId);
            // The gift card (account 7) comes first and the saved card (account 3) second.
            Assert.Equal(new long?[] { 7, 3 }, accounts.Select(a => a.BillingAccountId));
            // The gift card's balance of 10 is spent first and the card pays the rest of the 25.5
            // total: 25.5 - 10 = 15.5.
            Assert.Equal(new[] { 10m, 15.5m }, accounts.Select(a => a.Amount));

            // The order number is the response's OloId, not its Id "order-1".
            Assert.Equal("OLO-9", checkout.Confirmation.OrderNumber);
            Assert.True(checkout.Confirmation.HasGiftCard);
            Assert.Equal(10, checkout.Confirmation.UsedGiftCardBalance);
            // ClosedWith is set only when NavigateBack receives three arguments, so this also
            // shows the screen closed with a result.
            Assert.Equal(ResultCode.Ok, checkout.ClosedWith);
        }

        [Fact]
        public async Task Without_a_payment_method_nothing_is_submitted_and_the_payment_section_is_flagged()
        {
            // No saved card is marked as default, so nothing is preselected when the screen opens.
            var checkout = new CheckoutHarness(savedCardIsDefault: false);
            await checkout.OpenAsync();
            string highlighted = null;
            // The handler is attached before the command runs, so the highlight request raised
            // while placing the order is captured.
            checkout.ViewModel.HighlightInvalidFieldInteraction.Requested += (_, e) => highlighted = e.Request;

            await ((AsyncRelayCommand)checkout.ViewModel.PlaceOrderCommand).ExecuteAsync();

            // The submit fake never ran, so the property is still null.
            Assert.Null(checkout.SubmittedPayment);
            Assert.Equal(checkout.ViewModel.CheckoutPaymentMethodsViewModel.Key, highlighted);
            Assert.False(string.IsNullOrEmpty(checkout.PaymentMethods.ErrorMessage));
        }

        /// <summary>
        /// With a tip already saved, the tips section follows later orders: a tip picked after the order changed is
        /// applied to the changed order, and an order that no longer takes tips hides the section.
        /// </summary>
        [Fact]
        public void Tips_follow_the_order_once_a_tip_is_saved()
        {
            Order tipped = null;
            // The fake interactor offers 10% and 15% presets with 15% as the default. The current
            // tip is 15%, and the interactor records the order a tip is set on.
            var tips = new OrderTipsViewModel(Fake<IOrderTipsInteractor>(
                ("GetTipsConfigAsync", _ => Task.FromResult(new TipsConfig(new[] { 10d, 15d }, 15, TipsType.Percent))),
                ("GetCurrentTipAsync", _ => Task.FromResult(new Tip(15, TipsType.Percent))),
                ("SetTipForOrderIfNeededAsync", args => { tipped = (Order)args[0]; return Task.CompletedTask; })));
            // A plain Subject has no replay, so only orders pushed after Init reach the tips
            // section.
            var orders = new Subject<Order>();
            tips.Init(null, orders, new List<IDisposable>(), CancellationToken.None);
            Order NewOrder(double subtotal, bool allowsTip) =>
                new Order(new OrderProduct[0], new OrderReward[0], null) { Id = "basket-1", Subtotal = subtotal, AllowsTip = allowsTip };

            orders.OnNext(NewOrder(20, true));
            var changed = NewOrder(40, true);
            orders.OnNext(changed);
            // The selected tip is applied to the latest order pushed, which is the 40 subtotal
            // order and not the earlier 20 one.
            tips.TipsItems.First().SelectCommand.Execute();
            Assert.Same(changed, tipped);

            // AllowsTip false on a later order turns the section off.
            orders.OnNext(NewOrder(40, false));
            Assert.False(tips.IsAvailable);
        }

        private sealed class CheckoutHarness
        {
            /// <summary>
            /// Total 25.5 is the amount the payment split is checked against.
            /// </summary>
            private readonly Order _order = new Order(new OrderProduct[0], new OrderReward[0], null)
            {
                Id = "basket-1",
                Subtotal = 23,
                Total = 25.5,
                DeliveryInfo = new DeliveryInfo(DeliveryMode.PickUpWindow)
            };

            public CheckoutHarness(bool savedCardIsDefault = true)
            {
                // A BehaviorSubject replays _order at once to each subscriber, so the screen sees
                // an order as soon as it subscribes.
                var orders = new BehaviorSubject<Order>(_order);
                var checkoutOrder = new CheckoutOrder { Order = _order };
                // Account 3 is the credit card, and the constructor argument decides whether it is
                // the default.
                var savedCard = new CreditCardPaymentMethodItemViewModel(
                    new BillingAccountModel(3, BillingAccountType.CreditCard, null, "1111", "Visa", "Visa 1111", "12/30", savedCardIsDefault, true));
                // Account 7 is the gift card, with a balance of 10.
                var giftCard = new GiftCardPaymentMethodItemViewModel(
                    new BillingAccountModel(7, BillingAccountType.GiftCard, new BillingBalanceModel(10, true, null), "2222", "Gift", "Gift 2222", null, false, true), true);

                // The confirmation parameters are the second argument of
                // NavigateToOrderConfirmation. For NavigateBack, the result code is the second of
                // three arguments.
                var orderingNavigation = Fake<IOrderingNavigationService>(
                    ("NavigateToOrderConfirmation", args => Confirmation = (OrderConfirmationParameters)args[1]),
                    ("NavigateBack", args => ClosedWith = args.Length == 3 ? (ResultCode)args[1] : null));

                // The arguments are positional and must match the constructor order. Any service
                // not given a handler returns defaults from FakeProxy.
                ViewModel = new OrderCheckoutViewModel(
                    Fake<INavigationService>(),
                    orderingNavigation,
                    Fake<WelneRo.Framework.Ordering.Navigation.IOrderingNavigationService>(),
                    new OperationFactory(new SimpleIoc(new ServiceCollection()), new RethrowingErrorHandler()),
                    Fake<IGetCheckoutOrderCommand>(("InvokeAsync", _ => Task.FromResult(checkoutOrder))),
                    Fake<ISubmitOrderCommand>(("InvokeAsync", args =>
                    {
                        // This records the payment the screen submits.
                        SubmittedPayment = (PaymentInfo)args[0];
                        // The response total matches the order total of 25.5.
                        return Task.FromResult(new SubmitOrderResponse { Id = "order-1", OloId = "OLO-9", Total = 25.5 });
                    })),
                    Fake<ICreateNewOrderCommand>(),
                    Fake<IRebuildCartCommand>(),
                    Fake<IOrderRepository>(("get_OrderChanged", _ => orders)),
                    Fake<IUserService>(("IsGuestAsync", _ => Task.FromResult(false))),
                    Fake<IUserShortProfileService>(("GetShortProfileAsync", _ => Task.FromResult(new UserShortProfile { Id = 42 }))),
                    Fake<ISessionInfoContainer>(("GetSessionInfoAsync", _ => Task.FromResult(new SessionInfo
                    {
                        Information = new Dictionary<string, string> { ["ExternalProviderName"] = "platform", ["ExternalAccessToken"] = "token" }
                    }))),
                    new ImmediateSchedulers(),
                    Fake<IFeatureTogglesService>(("IsGiftCardsPaymentEnabled", _ => true)),
                    Fake<IUserInteractionService>(),
                    Fake<IOrderDetailsInteractor>(),
                    Fake<ICheckoutOrderContainer>(("get_CheckoutOrderChanged", _ => new BehaviorSubject<CheckoutOrder>(checkoutOrder))),
                    Fake<IOrderTipsInteractor>(),
                    Fake<IDeliveryInstructionInfoInteractor>(),
                    Fake<IChangeOrderConfigurationInteractor>(),
                    Fake<IPaymentMethodInteractor>(("LoadBillingAccountsInfoAsync",
                        _ => Task.FromResult(new List<PaymentMethodItemViewModel> { savedCard, giftCard }))),
                    Fake<IToggleFeatureConfig>(),
                    Fake<IInvalidOrderTimeInteractor>(),
                    Fake<IEnvironmentConfig>(),
                    Fake<IPurchaseAnalyticsEventFactory>(),
                    Fake<IFreedomPayService>(),
                    Fake<IPaymentService>(),
                    Fake<IRecaptchaEnterpriseService>(),
                    Fake<IApplicationContextService>());
            }

            public OrderCheckoutViewModel ViewModel { get; }

            public PaymentInfo SubmittedPayment { get; private set; }

            public OrderConfirmationParameters Confirmation { get; private set; }

            public ResultCode? ClosedWith { get; private set; }

            /// <summary>
            /// This is the credit-card payment methods view model inside the checkout's payment
            /// section, where the gift card is selected and the error message appears.
            /// </summary>
            public PaymentMethodsViewModel PaymentMethods => ViewModel.CheckoutPaymentMethodsViewModel.CreditCardPaymentMethodViewModel;

            public async Task OpenAsync()
            {
                // Initialization runs before activation. Commands are only run after both have
                // finished.
                await ViewModel.InitializeAsync(false);
                ViewModel.Activate();
            }
        }

        /// <summary>
        /// Every scheduler is the immediate one, so Rx work finishes before the call that started
        /// it returns.
        /// </summary>
        internal sealed class ImmediateSchedulers : ISchedulerProvider
        {
            public IScheduler Dispatcher => ImmediateScheduler.Instance;
            public IScheduler CurrentThread => ImmediateScheduler.Instance;
            public IScheduler Immediate => ImmediateScheduler.Instance;
            public IScheduler NewThread => ImmediateScheduler.Instance;
            public IScheduler ThreadPool => ImmediateScheduler.Instance;
            public IScheduler TaskPool => ImmediateScheduler.Instance;
        }

        private sealed class RethrowingErrorHandler : IErrorHandler
        {
            /// <summary>
            /// The operation error's exception comes back as a faulted task.
            /// </summary>
            public Task HandleAsync(OperationContext context, OperationError<Exception> error, CancellationToken cancellationToken) =>
                Task.FromException(error.Exception);
        }

        /// <summary>
        /// An interface fake: named members run the given handler, the rest return completed tasks or defaults.
        /// </summary>
        private static T Fake<T>(params (string Member, Func<object[], object> Handler)[] members)
        {
            // DispatchProxy.Create needs T to be an interface. Members is set after creation, and
            // duplicate member names make ToDictionary throw.
            var fake = DispatchProxy.Create<T, FakeProxy>();
            ((FakeProxy)(object)fake).Members = members.ToDictionary(m => m.Member, m => m.Handler);
            return fake;
        }

        /// <summary>
        /// DispatchProxy needs this type to be non-sealed and to have a parameterless constructor.
        /// </summary>
        public class FakeProxy : DispatchProxy
        {
            internal Dictionary<string, Func<object[], object>> Members { get; set; }

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                // Calls match by name only, so overloads share one handler. A property getter is
                // matched as "get_" plus the property name.
                if (Members.TryGetValue(targetMethod.Name, out var handler))
                {
                    return handler(args);
                }

                var returnType = targetMethod.ReturnType;
                // A member returning plain Task gets an already completed task.
                if (returnType == typeof(Task))
                {
                    return Task.CompletedTask;
                }

                if (returnType.IsGenericType && returnType.GetGenericTypeDefinition() == typeof(Task<>))
                {
                    // For Task<T>, T is taken so the task can be built with T's default value.
                    var resultType = returnType.GetGenericArguments()[0];
                    // A value type gets its default, for example false for Task<bool>. A reference
                    // type such as List<...> gets null.
                    var result = resultType.IsValueType ? Activator.CreateInstance(resultType) : null;
                    // Task.FromResult is generic, so it is closed over T through reflection before
                    // it is invoked.
                    return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(resultType).Invoke(null, new[] { result });
                }

                // Other value types get their default. Void and reference returns give null.
                return returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
            }
        }
    }
}
