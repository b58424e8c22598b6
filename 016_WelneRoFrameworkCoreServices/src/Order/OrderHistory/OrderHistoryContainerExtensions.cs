/*
 * Wires order history into the container. The history service is registered from a factory, and
 * the recent-orders and reorder commands are registered on top of it, all with Reuse.Singleton.
 * The custom-invoker overloads build an OrderHistoryService and delegate to ConfigureOrderHistory.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.OrderHistory;
using Microsoft.Extensions.DependencyInjection;

namespace WelneRo.Framework.Core.Services.Order.OrderHistory
{
    public static class OrderHistoryContainerExtensions
    {
        public static ISimpleIoc ConfigureOrderHistory(this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderHistoryService> orderHistoryService)
        {
            // The service type is inferred from the factory's return type as IOrderHistoryService;
            // the factory is given ioc as its IServiceProvider.
            ioc.Register(
                () => orderHistoryService(ioc),
                Reuse.Singleton);

            // Each command resolves IOrderHistoryService when it is built, so it gets whatever the
            // factory above produced.
            ioc.Register<IGetRecentOrdersCommand>(
                () => new GetRecentOrdersCommand(ioc.Get<IOrderHistoryService>()),
                Reuse.Singleton);

            ioc.Register<IReorderCommand>(
                () => new ReorderCommand(ioc.Get<IOrderHistoryService>()),
                Reuse.Singleton);

            return ioc;
        }

        public static ISimpleIoc ConfigureOrderHistoryUsingCustomInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderHistoryPlatformInvoker> platformInvoker)
        {
            ConfigureOrderHistory(ioc, c => new OrderHistoryService(
                c.GetRequiredService<IConnectivityService>(),
                c.GetRequiredService<IOrderRepository>(),
                new OrderErrorResponseHandler(),
                platformInvoker(c),
                c.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>()));

            return ioc;
        }

        /// <summary>
        /// The error handler factory comes before the invoker factory here, the reverse of the
        /// creation extensions.
        /// </summary>
        public static ISimpleIoc ConfigureOrderHistoryUsingCustomInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderErrorResponseHandler> errorResponseHandler,
            Func<IServiceProvider, IOrderHistoryPlatformInvoker> platformInvoker)
        {
            ConfigureOrderHistory(ioc, c => new OrderHistoryService(
                c.GetRequiredService<IConnectivityService>(),
                c.GetRequiredService<IOrderRepository>(),
                errorResponseHandler(c),
                platformInvoker(c),
                c.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>()));

            return ioc;
        }
    }
}
