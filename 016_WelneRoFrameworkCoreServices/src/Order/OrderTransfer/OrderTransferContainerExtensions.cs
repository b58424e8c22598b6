/*
 * Registers the order transfer commands and the transfer service in the ISimpleIoc container.
 * ConfigureOrderTransferUsingCustomInvoker builds an OrderTransferService from three platform
 * invokers and hands its factory to ConfigureOrderTransfer. That method registers the service as a
 * singleton and the four commands with factories that look up their dependencies from the
 * container whenever they run.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using Microsoft.Extensions.DependencyInjection;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    public static partial class OrderTransferContainerExtensions
    {
        public static ISimpleIoc ConfigureOrderTransferUsingCustomInvoker(this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderTransferPlatformInvoker> orderTransferInvoker,
            Func<IServiceProvider, ISetDeliveryInfoInvoker> setDeliveryInfoInvoker,
            Func<IServiceProvider, IRebuildCartInvoker> rebuildCartInvoker)
        {
            // The invoker factories receive the container itself as the IServiceProvider, and they
            // run inside this lambda, so they are called when the service is resolved, not when
            // this method runs.
            ioc.ConfigureOrderTransfer(container => new OrderTransferService(
                container.GetRequiredService<IConnectivityService>(),
                container.GetRequiredService<IOrderRepository>(),
                new OrderErrorResponseHandler(),
                orderTransferInvoker(ioc),
                setDeliveryInfoInvoker(ioc),
                rebuildCartInvoker(ioc),
                container.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>()));

            return ioc;
        }

        public static ISimpleIoc ConfigureOrderTransfer(this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderTransferService> serviceProvider)
        {
            // Each factory calls ioc.Get inside its lambda, so dependencies are looked up at
            // resolution time and the registration order here does not matter.
            ioc.Register<IOrderTransferCommand>(
                () => new OrderTransferCommand(
                    ioc.Get<IOrderService>(),
                    ioc.Get<IOrderingStateService>()
                ));

            ioc.Register<ICurrentOrderTransferCommand>(
                () => new CurrentOrderTransferCommand(
                    ioc.Get<IOrderRepository>(),
                    ioc.Get<IOrderTransferCommand>()
                ));

            ioc.Register<ISetDeliveryInfoCommand>(
                () => new SetDeliveryInfoCommand(
                    ioc.Get<IOrderService>(),
                    ioc.Get<IOrderingStateService>()
                ));

            // Only the service gets Reuse.Singleton; the commands are registered without a reuse
            // argument.
            ioc.Register(() => serviceProvider(ioc), Reuse.Singleton);

            ioc.Register<IRebuildCartCommand>(
                () => new RebuildCartCommand(
                    ioc.Get<IOrderService>(),
                    ioc.Get<IOrderingStateService>()
                ));

            return ioc;
        }
    }
}
