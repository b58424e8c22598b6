/*
 * Registers upsell services and commands in the ISimpleIoc container through three overloads that
 * build on one another. Passing only a platform invoker adds a default OrderErrorResponseHandler.
 * The overload that takes both factories builds an OrderUpsellService from container services. The
 * overload that takes a service factory registers that service as a singleton, along with the add
 * and get upsell commands and a singleton test group provider.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Ordering.Upsells;
using Microsoft.Extensions.DependencyInjection;

namespace WelneRo.Framework.Core.Services.Order.OrderUpsell
{
    public static class OrderUpsellRegistrationExtensions
    {
        public static ISimpleIoc ConfigureOrderUpsell(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderUpsellService> orderProductsModificationService)
        {
            // The service factory runs inside this lambda, so it receives the container as its
            // IServiceProvider when the singleton is resolved.
            ioc.Register(() => orderProductsModificationService(ioc), Reuse.Singleton);

            ioc.Register<IAddUpsellCommand>(
                () => new AddUpsellCommand(
                    ioc.Get<IAddProductCommand>()
                ));

            ioc.Register<IGetUpsellsCommand>(
                () => new GetUpsellsCommand(
                    ioc.Get<IOrderService>(),
                    ioc.Get<IFetchCurrentOrCreateNewOrderCommand>()
                ));

            // The test group provider is kept as a single instance, like the upsell service.
            ioc.Register<Analytics.ISuggestedSellTestGroupProvider>(
                 () => new SuggestedSellTestGroupProvider(
                     ioc.Get<SuggestedSell.ISuggestedSellService>()
                 ), Reuse.Singleton);

            return ioc;
        }

        public static ISimpleIoc ConfigureOrderUpsell(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderUpsellPlatformInvoker> platformInvoker)
        {
            // The named argument selects the overload that takes both an invoker factory and an
            // error handler factory, not the one that takes a service factory.
            ioc.ConfigureOrderUpsell(
                platformInvoker: platformInvoker,
                orderErrorResponseHandler: c => new OrderErrorResponseHandler());
            return ioc;
        }

        public static ISimpleIoc ConfigureOrderUpsell(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderUpsellPlatformInvoker> platformInvoker,
            Func<IServiceProvider, IOrderErrorResponseHandler> orderErrorResponseHandler)
        {
            // The named argument picks the overload that takes a service factory; the dependencies
            // inside are resolved from the provider c when the singleton is created.
            ioc.ConfigureOrderUpsell(
                orderProductsModificationService: c => new OrderUpsellService(
                    c.GetRequiredService<IConnectivityService>(),
                    c.GetRequiredService<IOrderRepository>(),
                    c.GetRequiredService<ICheckoutOrderContainer>(),
                    orderErrorResponseHandler(c),
                    platformInvoker(c),
                    c.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    c.GetRequiredService<SuggestedSell.ISuggestedSellHeadersBuilder>())
            );

            return ioc;
        }
    }
}
