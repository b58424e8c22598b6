/*
 * Submits a paid order through the payment service, passing the short-profile user id and the
 * provider name and token fetched beforehand. If the service reports the order as missing, it
 * builds and creates a fresh order from the saved ordering state's location and delivery info. It
 * then rethrows the original exception, so the caller still sees the failure.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.User;

namespace WelneRo.Framework.Core.Services.OloPayment.Command
{
    /// <inheritdoc />
    public sealed class SubmitOrderCommand : ISubmitOrderCommand
    {
        private readonly IPaymentService _paymentService;
        private readonly IOrderService _orderService;
        private readonly IOrderingStateService _orderingStateService;
        private readonly IPaymentProviderService _paymentProviderInformationService;
        private readonly IUserShortProfileService _userShortProfileService;

        /// <summary>
        /// Класс, описывающий команду для отправки расплатившегося заказа
        /// </summary>
        /// <param name="paymentService">Сервис оплаты</param>
        /// <param name="orderService">Сервис заказов</param>
        /// <param name="orderingStateService">Сервис для работы с состоянием заказа</param>
        /// <param name="paymentProviderInformationService">Сервис для получения информации о провайдере оплаты</param>
        /// <param name="userShortProfileService">Сервис для получения информации о коротком профиле пользователя</param>
        public SubmitOrderCommand(
            IPaymentService paymentService,
            IOrderService orderService,
            IOrderingStateService orderingStateService,
            IPaymentProviderService paymentProviderInformationService,
            IUserShortProfileService userShortProfileService)
        {
            // The first three dependencies pass through NotNull(); the profile and provider
            // services are stored as given.
            _paymentService = paymentService.NotNull();
            _orderService = orderService.NotNull();
            _orderingStateService = orderingStateService.NotNull();
            _paymentProviderInformationService = paymentProviderInformationService;
            _userShortProfileService = userShortProfileService;
        }

        /// <inheritdoc />
        public async Task<SubmitOrderResponse> InvokeAsync(PaymentInfo paymentInfo)
        {
            // Both lookups complete before the submit, so a failure in either propagates without
            // any submit attempt.
            var userShortProfileInfo = await _userShortProfileService.GetShortProfileAsync().ConfigureAwait(false);
            var paymentProviderInformation = await _paymentProviderInformationService.GetInformationAsync().ConfigureAwait(false);
            // A null profile gives a null user id rather than an exception.
            var user = userShortProfileInfo?.Id.ToString();

            try
            {
                return await _paymentService.SubmitOrderAsync(paymentInfo, user, paymentProviderInformation.PaymentProvider,
                    paymentProviderInformation.Token).ConfigureAwait(false);
            }
            catch (OrderNotFoundException)
            {
                // If any step of the recreation throws, that exception propagates instead of
                // OrderNotFoundException; a missing location id fails at NotNull() below.
                var orderingState = await _orderingStateService.GetValueAsync().ConfigureAwait(false);
                var locationId = orderingState.LocationId.NotNull();
                var request = new CreateOrderRequest(locationId.Value, orderingState.DeliveryInfo);
                await _orderService.Create().CreateOrderAsync(request).ConfigureAwait(false);
                // A bare throw keeps the original stack trace; the recreated order is only created
                // here, not submitted.
                throw;
            }
        }
    }
}
