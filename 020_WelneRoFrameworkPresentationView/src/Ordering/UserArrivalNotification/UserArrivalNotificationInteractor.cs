/*
 * Submits a user's arrival notification for an order and, once the service accepts it, navigates
 * to a short order confirmation. The operation factory is supplied separately through
 * SetOperationFactory. It must be set before SubmitAsync, which otherwise returns without doing
 * anything. The confirmation combines the order returned by the service with location details the
 * caller already holds.
 */
namespace WelneRo.Framework.Presentation.Views.Ordering.UserArrivalNotification
{
    using WelneRo.Framework.Core.Services.Order.UserArrivalNotification;
    using WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation;
    using FlexiMvvm.Operations;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Operations;
    using WelneRo.Framework.Resources;
    using WelneRo.Framework.Core.Services.Order.Models;
    using WelneRo.Framework.Core.Services.Locations;
    using System.Threading.Tasks;

    public class UserArrivalNotificationInteractor : InteractorBase, IUserArrivalNotificationInteractor
    {
        private readonly IUserArrivalNotificationService _userArrivalNotificationService;
        private readonly IOrderingNavigationService _orderingNavigationService;

        /// <summary>
        /// Not readonly, and it stays null until SetOperationFactory is called.
        /// </summary>
        private IOperationFactory _operationFactory;

        public UserArrivalNotificationInteractor(
            IUserArrivalNotificationService userArrivalNotificationService,
            IOrderingNavigationService orderingNavigationService)
        {
            _userArrivalNotificationService = userArrivalNotificationService;
            _orderingNavigationService = orderingNavigationService;
        }

        public void SetOperationFactory(IOperationFactory operationFactory)
        {
            _operationFactory = operationFactory;
        }

        public async Task SubmitAsync(SubmitArrivalNotificationRequest request, OrderConfirmationInfo orderConfirmationInfo)
        {
            // Both arguments are checked before the host and factory, so null input throws even
            // when nothing would be submitted.
            if (request == null)
            {
                throw new System.ArgumentNullException(nameof(request));
            }
            if (orderConfirmationInfo == null)
            {
                throw new System.ArgumentNullException(nameof(orderConfirmationInfo));
            }

            var host = GetHost();

            // Without a host or a factory there is nothing to run the operation on, so the call
            // quietly does nothing.
            if (host == null || _operationFactory == null)
            {
                return;
            }

            await _operationFactory
                .Create(host)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => _userArrivalNotificationService.SubmitArrivalNotificationAsync(request))
                .OnSuccessAsync((order, token) => SubmitSucceededAsync(order, orderConfirmationInfo, token))
                .ExecuteAsync();
        }

        private Task SubmitSucceededAsync(RecentOrder order, OrderConfirmationInfo orderConfirmationInfo, System.Threading.CancellationToken cancellationToken)
        {
            // The host is read again because the submit was awaited in between, and if it is gone
            // no navigation happens.
            var host = GetHost();
            if (host != null)
            {
                var parameters = CreateOrderConfirmationParameters(order, orderConfirmationInfo);
                _orderingNavigationService.NavigateToOrderConfirmation(host, parameters);
            }
            // Navigation is synchronous, so a completed task satisfies the async success callback.
            return Task.CompletedTask;
        }

        private OrderConfirmationParameters CreateOrderConfirmationParameters(RecentOrder order, OrderConfirmationInfo orderConfirmationInfo)
        {
            // Pick-up-window orders get their own arrival title and any other mode gets the
            // general one. A missing delivery address leaves the extra info null.
            return new OrderConfirmationParameters
            {
                OrderId = order.Id,
                Title = order.DeliveryMode == DeliveryMode.PickUpWindow ? Strings.OrderConfirmation_PickupWindow_Arrival_Title : Strings.OrderConfirmation_Arrival_Title,
                OrderNumber = order.OrderNumber,
                PickupTime = order.ReadyTime,
                LocationName = orderConfirmationInfo.LocationName,
                LocationAddress = orderConfirmationInfo.LocationAddress,
                LocationPhoneNumber = orderConfirmationInfo.LocationPhoneNumber,
                DeliveryMode = order.DeliveryMode,
                DeliveryAdditionalInfo = order.DeliveryAddress?.StreetAddress,
                ArrivalStatus = order.ArrivalStatus,
                DisplayMode = OrderConfirmationDisplayMode.Short
            };
        }
    }
}
