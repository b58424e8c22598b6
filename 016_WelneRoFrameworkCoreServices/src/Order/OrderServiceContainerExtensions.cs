/*
 * Registers the order facade and the new-order command in the container. IOrderService is built by
 * a factory that resolves all twelve sub-services and passes them to OrderService, with singleton
 * reuse. The command is transient and receives the facade together with IOrderingStateService.
 */
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using Reuse = FlexiMvvm.Ioc.Reuse;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderCoupon;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.OrderHistory;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Core.Services.Order.OrderPickupTime;
using WelneRo.Framework.Core.Services.Order.OrderReward;
using WelneRo.Framework.Core.Services.Order.OrderRetrieval;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Order.OrderTips;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;
using WelneRo.Framework.Core.Services.Order.OrderUpsell;

namespace WelneRo.Framework.Core.Services.Order
{
    public static class OrderServiceContainerExtensions
    {
        public static ISimpleIoc RegisterOrderService(this ISimpleIoc ioc)
        {
            // The lambda body runs only when the container invokes it, so the sub-services need
            // only be registered by then, not by the time RegisterOrderService is called.
            ioc.Register<IOrderService>(() =>
            {
                // Despite its name, this variable holds the retrieval service and becomes
                // OrderService's first argument.
                var orderingStateService = ioc.Get<IOrderRetrievalService>();
                var productModificationService = ioc.Get<IOrderProductsModificationService>();
                var additionalInformationModificationService = ioc.Get<IOrderAdditionalInformationModificationService>();
                var creationService = ioc.Get<IOrderCreationService>();
                var pickupTimeService = ioc.Get<IOrderPickupTimeService>();
                var orderTransferService = ioc.Get<IOrderTransferService>();
                var orderRewardsService = ioc.Get<IOrderRewardsService>();
                var orderCouponService = ioc.Get<IOrderCouponService>();
                var orderHistoryService = ioc.Get<IOrderHistoryService>();
                var orderUpsellService = ioc.Get<IOrderUpsellService>();
                var favoriteProductsService = ioc.Get<IFavoriteProductsService>();
                var orderTipsService = ioc.Get<IOrderTipsService>();

                // Arguments must follow the constructor's parameter order, since it takes them
                // positionally.
                return new OrderService(orderingStateService,
                                        productModificationService,
                                        additionalInformationModificationService,
                                        creationService,
                                        pickupTimeService, 
                                        orderTransferService,
                                        orderRewardsService,
                                        orderCouponService,
                                        orderHistoryService,
                                        orderUpsellService,
                                        favoriteProductsService,
                                        orderTipsService
                );
            }, Reuse.Singleton);

            // Each resolve builds a new command, yet every command shares the singleton
            // IOrderService.
            ioc.Register<ICreateNewOrderCommand>(() => new CreateNewOrderCommand(ioc.Get<IOrderService>(), ioc.Get<IOrderingStateService>()), Reuse.Transient);

            return ioc;
        }
    }
}
