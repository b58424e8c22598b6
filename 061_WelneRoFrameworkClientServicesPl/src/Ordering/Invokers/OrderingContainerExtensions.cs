/*
 * Wires the ordering features to their framework-client invokers with a single call, passing the
 * same client factory to each feature's own registration method. Thirteen registrations run in
 * sequence. They cover coupons, creation, two kinds of modification, pickup time, retrieval,
 * rewards, transfer, history, upsell, favorite products, tips and arrival notifications. The
 * container is returned so the call can be chained with other setup.
 */
using System;
using FlexiMvvm.Ioc;

using WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts;
using WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderTips;
using WelneRo.Framework.Core.Services.Order.OrderCoupon;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Core.Services.Order.OrderPickupTime;
using WelneRo.Framework.Core.Services.Order.OrderRetrieval;
using WelneRo.Framework.Core.Services.Order.OrderReward;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers
{
    public static class OrderingContainerExtensions
    {
        public static ISimpleIoc ConfigureOrderingUsingDefaultInvokers(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IFrameworkClient> client)
        {
            ioc.ConfigureOrderCouponUsingDefaultInvokers(client);
            ioc.ConfigureOrderCreationUsingDefaultInvokers(client);
            ioc.ConfigureOrderAdditionalInformationModificationUsingDefaultInvokers(client);
            ioc.ConfigureOrderProductsModificationUsingDefaultInvokers(client);
            ioc.ConfigureOrderPickupTimeUsingDefaultInvoker(client);
            ioc.ConfigureOrderRetrievalUsingDefaultInvoker(client);
            ioc.ConfigureOrderRewardsUsingDefaultInvokers(client);
            ioc.ConfigureOrderTransferUsingDefaultInvokers(client);
            ioc.ConfigureOrderHistoryUsingDefaultInvoker(client);
            ioc.ConfigureOrderUpSellUsingDefaultInvoker(client);
            // Favorite products belong to the menu namespace but are registered here with the same
            // client factory as the ordering invokers.
            ioc.ConfigureFavoriteProductsUsingDefaultInvoker(client);
            ioc.ConfigureOrderTipsUsingDefaultInvoker(client);
            ioc.ConfigureUserArrivalNotificationUsingDefaultInvoker(client);

            return ioc;
        }
    }
}
