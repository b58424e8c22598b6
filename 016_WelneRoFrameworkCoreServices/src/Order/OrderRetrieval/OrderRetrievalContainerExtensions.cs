/*
 * Registers order retrieval in the FlexiMvvm container along a chain of overloads. The
 * two-argument form adds a default error handler. The three-argument form builds
 * OrderRetrievalService from container services plus the caller's invoker and handler factories.
 * ConfigureOrderRetrievalService then registers that service as a singleton, with two transient
 * commands on top. Every registration takes a factory, so nothing is built until first resolution,
 * and each dependency named in them must be registered by then.
 */
using System;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using FlexiMvvm.Ioc;
using Microsoft.Extensions.DependencyInjection;
using IContainer = FlexiMvvm.Ioc.ISimpleIoc;

namespace WelneRo.Framework.Core.Services.Order.OrderRetrieval
{
    public static partial class OrderRetrievalContainerExtensions
    {
        /// <summary>
        /// Passes a handler factory that returns a new OrderErrorResponseHandler, then delegates to
        /// the three-argument overload.
        /// </summary>
        public static FlexiMvvm.Ioc.ISimpleIoc ConfigureOrderRetrievalUsingCustomInvoker(this ISimpleIoc ioc, Func<IServiceProvider, IOrderRetrievalPlatformInvoker> platformInvoker)
        {
            ioc.ConfigureOrderRetrievalUsingCustomInvoker(
                c => platformInvoker(c),
                d => new Services.Order.OrderErrorResponseHandler());

            return ioc;
        }

        public static FlexiMvvm.Ioc.ISimpleIoc ConfigureOrderRetrievalUsingCustomInvoker(this ISimpleIoc ioc, Func<IServiceProvider, IOrderRetrievalPlatformInvoker> platformInvoker, Func<IServiceProvider, Services.Order.IOrderErrorResponseHandler> orderErrorResponseHandler)
        {
            // Runs once, when the singleton is first resolved; GetRequiredService throws if any of
            // these services is missing from the container at that moment.
            ioc.ConfigureOrderRetrievalService(c =>
                    new OrderRetrievalService(
                        c.GetRequiredService<Services.Connectivity.IConnectivityService>(),
                        c.GetRequiredService<IOrderRepository>(),
                        c.GetRequiredService<ICheckoutOrderContainer>(),
                        orderErrorResponseHandler(c),
                        c.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>(),
                        platformInvoker(c),
                        c.GetRequiredService<WelneRo.Framework.SuggestedSell.ISuggestedSellHeadersBuilder>()));
			
			return ioc;
		}

        /// <summary>
        /// The container itself is handed to the service factory as the IServiceProvider. Each Get
        /// of a command builds a new command, but every command wraps the same singleton service.
        /// </summary>
        public static FlexiMvvm.Ioc.ISimpleIoc ConfigureOrderRetrievalService(this ISimpleIoc ioc, Func<IServiceProvider, IOrderRetrievalService> orderRetrievalService)
        {
            //register service
            ioc.Register<IOrderRetrievalService>(
                () => orderRetrievalService(ioc),
                Reuse.Singleton);

            //register commands
            ioc.Register<IGetCheckoutOrderCommand>(
                () => new GetCheckoutOrderCommand(
                    ioc.Get<IOrderRetrievalService>(),
                    ioc.Get<IOrderRepository>(),
                    ioc.Get<ICheckoutOrderContainer>(),
                    ioc.Get<IOrderService>(),
                    ioc.Get<IOrderingStateService>()),
                Reuse.Transient);

            // This command takes no retrieval service, only the order service, the repository and
            // the default order mode container.
            ioc.Register<IFetchCurrentOrCreateNewOrderCommand>(
                () => new FetchCurrentOrCreateNewOrderCommand(
                    ioc.Get<IOrderService>(),
                    ioc.Get<IOrderRepository>(),
                    ioc.Get<IDefaultOrderModeContainer>()),
                Reuse.Transient);

            return ioc;
        }
    }
}
