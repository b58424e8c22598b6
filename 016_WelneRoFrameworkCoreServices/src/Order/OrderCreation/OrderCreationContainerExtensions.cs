/*
 * Registers IOrderCreationService in the container with a caller-supplied platform invoker. The
 * second overload also takes a caller-supplied error handler, where the first builds a new
 * OrderErrorResponseHandler instead.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.Connectivity;
using Microsoft.Extensions.DependencyInjection;

namespace WelneRo.Framework.Core.Services.Order.OrderCreation
{
    public static partial class OrderCreationContainerExtensions
    {
        public static ISimpleIoc ConfigureOrderCreationUsingCustomInvoker(this ISimpleIoc ioc, 
            Func<IServiceProvider, IOrderCreationPlatformInvoker> platformInvoker)
        {
            // The factory lambda resolves connectivity, repository and logger factory from ioc
            // only when it runs, and passes ioc itself as the IServiceProvider argument to the
            // invoker factory.
            ioc.Register<IOrderCreationService>(() => new OrderCreationService(
                ioc.Get<IConnectivityService>(),
                ioc.Get<IOrderRepository>(),
                new OrderErrorResponseHandler(),
                platformInvoker(ioc),
                ioc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()),
                Reuse.Singleton);

            return ioc;
        }

        public static ISimpleIoc ConfigureOrderCreationUsingCustomInvoker(
            this ISimpleIoc ioc, 
            Func<IServiceProvider, IOrderCreationPlatformInvoker> platformInvoker,
            Func<IServiceProvider, IOrderErrorResponseHandler> orderErrorResponseHandler)
        {
            // Same registration, with the error handler also produced by a factory that receives
            // the container.
            ioc.Register<IOrderCreationService>(() => new OrderCreationService(
                ioc.Get<IConnectivityService>(),
                ioc.Get<IOrderRepository>(),
                orderErrorResponseHandler(ioc),
                platformInvoker(ioc),
                ioc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()),
                Reuse.Singleton);

            return ioc;
        }
    }
}
