/*
 * Builds an OrderCreationService directly from container lookups without registering it, so each
 * call returns a new instance.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.Connectivity;
using Microsoft.Extensions.DependencyInjection;

namespace WelneRo.Framework.Core.Services.Order.OrderCreation
{
    public static class OrderCreationServiceBuilder
    {
        public static IOrderCreationService GetCreationService(
            ISimpleIoc ioc,
            Func<ISimpleIoc, IOrderCreationPlatformInvoker> platformInvoker,
            Func<ISimpleIoc, IOrderErrorResponseHandler> orderErrorResponseHandler)
        {
            // The handler and invoker factories receive the ISimpleIoc itself, unlike the
            // container extensions, which pass it as IServiceProvider.
            return new OrderCreationService(
                ioc.Get<IConnectivityService>(),
                ioc.Get<IOrderRepository>(),
                orderErrorResponseHandler(ioc),
                platformInvoker(ioc),
                ioc.Get<Microsoft.Extensions.Logging.ILoggerFactory>());
        }

        public static IOrderCreationService GetCreationService(ISimpleIoc ioc)
        {
            // Default path: the invoker and error handler must already be registered in the
            // container.
            return GetCreationService(
                ioc,
                c => c.Get<IOrderCreationPlatformInvoker>(),
                c => c.Get<IOrderErrorResponseHandler>());
        }
    }
}
