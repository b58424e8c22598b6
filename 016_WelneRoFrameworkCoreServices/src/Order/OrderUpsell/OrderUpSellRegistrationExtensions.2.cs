/*
 * Registers the up-sell service and the add-up-sell command in the container through three chained
 * overloads. The overload taking only a platform invoker supplies a default
 * OrderErrorResponseHandler and delegates to the three-argument overload. That overload builds an
 * OrderUpSellService from container services and hands the factory to the first overload. The
 * first overload registers the service and the command. Each overload returns the same container
 * so calls can be chained.
 */
using WelneRo.Framework.Core.Services.Order.Commands;
using FlexiMvvm.Ioc;
using Microsoft.Extensions.DependencyInjection;

namespace WelneRo.Framework.Core.Services.Order.OrderUpSell
{
    using System;

    public static class OrderUpsellRegistrationExtensions
    {
        public static ISimpleIoc ConfigureOrderUpSell(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderUpSellService> orderProductsModificationService)
        {
            // Registered as a singleton, so the factory runs once and the container itself is
            // passed as the IServiceProvider.
            ioc.Register(
                () => orderProductsModificationService(ioc),
                Reuse.Singleton);

            // Transient, so each resolve builds a new command, but all commands share the
            // singleton up-sell service.
            ioc.Register<IAddUpSellsCommand>(
                () => new AddUpSellCommand(
                    ioc.Get<IOrderService>(),
                    ioc.Get<IOrderUpSellService>(),
                    ioc.Get<IOrderRepository>(),
                    ioc.Get<IFetchCurrentOrCreateNewOrderCommand>()),
                Reuse.Transient);

            return ioc;
        }

        public static ISimpleIoc ConfigureOrderUpSell(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderUpSellPlatformInvoker> platformInvoker)
        {
            ConfigureOrderUpSell(
                ioc,
                platformInvoker,
                c => new OrderErrorResponseHandler());
            return ioc;
        }

        public static ISimpleIoc ConfigureOrderUpSell(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderUpSellPlatformInvoker> platformInvoker,
            Func<IServiceProvider, IOrderErrorResponseHandler> orderErrorResponseHandler)
        {
            // The platform invoker and error handler factories run inside this lambda, so they are
            // called once, when the singleton service is first built.
            ConfigureOrderUpSell(
                ioc,
                c => new OrderUpSellService(
                    c.GetRequiredService<Services.Connectivity.IConnectivityService>(),
                    c.GetRequiredService<IOrderRepository>(),
                    c.GetRequiredService<ICheckoutOrderContainer>(),
                    orderErrorResponseHandler(c),
                    platformInvoker(c),
                    c.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>()));

            return ioc;
        }
    }
}
