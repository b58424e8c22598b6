/*
 * Registers the additional-information modification service and the delivery-instructions command
 * in the container, with a caller-supplied factory for the platform invoker. Each registration is
 * a lambda, so the dependencies fetched through ioc.Get are resolved only when a type is first
 * requested, not while configuring; they must be registered by then. Both overloads return the
 * same container so configuration calls can be chained.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderingState;

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    public static partial class OrderAdditionalInformationModificationContainerExtensions
    {
        /// <summary>
        /// Older overload: it creates a new OrderErrorResponseHandler itself instead of taking a
        /// factory, and also registers the special-instructions command.
        /// </summary>
        [Obsolete]
        public static ISimpleIoc ConfigureOrderAdditionalInformationModificationUsingCustomInvoker(this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderAdditionalInformationModificationInvoker> platformInvoker)
        {
            // The container itself is handed to platformInvoker as its IServiceProvider, so the
            // invoker factory can resolve its own dependencies.
            ioc.Register<IOrderAdditionalInformationModificationService>(
                () => new OrderAdditionalInformationModificationService(
                            ioc.Get<IConnectivityService>(),
                            ioc.Get<IOrderRepository>(),
                            new OrderErrorResponseHandler(),
                            platformInvoker(ioc),
                            ioc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()
                        )
            );

            // A singleton command built on the modification service registered above;
            // IOrderService and IOrderingStateService must also be registered before it is first
            // resolved.
            ioc.Register<ISetOrderSpecialInstructionsCommand>(() =>
                new SetOrderSpecialInstructionsCommand(
                    ioc.Get<IOrderAdditionalInformationModificationService>(),
                    ioc.Get<IOrderService>(),
                    ioc.Get<IOrderingStateService>()),
                Reuse.Singleton);

            // Delivery instructions go through the order repository and ISetDeliveryInfoCommand
            // rather than through the modification service.
            ioc.Register<ISetDeliveryInstructionsCommand>(() =>
                new SetDeliveryInstructionsCommand(
                    ioc.Get<IOrderRepository>(),
                    ioc.Get<OrderTransfer.ISetDeliveryInfoCommand>()),
                Reuse.Singleton);

            return ioc;
        }

        public static ISimpleIoc ConfigureOrderAdditionalInformationModificationUsingCustomInvoker(this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderAdditionalInformationModificationInvoker> platformInvoker,
            Func<IServiceProvider, IOrderErrorResponseHandler> orderErrorResponseHandler)
        {
            // The error handler here comes from the caller's factory, which is called with the
            // container each time the service is built.
            ioc.Register<IOrderAdditionalInformationModificationService>(
                () => new OrderAdditionalInformationModificationService(
                            ioc.Get<IConnectivityService>(),
                            ioc.Get<IOrderRepository>(),
                            orderErrorResponseHandler(ioc),
                            platformInvoker(ioc),
                            ioc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()
                        )
            );

            ioc.Register<ISetDeliveryInstructionsCommand>(() =>
                new SetDeliveryInstructionsCommand(
                    ioc.Get<IOrderRepository>(),
                    ioc.Get<OrderTransfer.ISetDeliveryInfoCommand>()),
                Reuse.Singleton);

            return ioc;
        }
    }
}
