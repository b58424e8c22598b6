/*
 * Registers the product-modification service and the four product commands in the container. The
 * two custom-invoker overloads build an OrderProductsModificationService from the container's
 * connectivity service, repository and logger factory. They differ only in whether the error
 * handler comes from a supplied factory or is a new OrderErrorResponseHandler, and both hand the
 * result to ConfigureOrderProductsModificationService. Each method returns the same container so
 * calls can be chained.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using Microsoft.Extensions.DependencyInjection;

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    public static partial class OrderProductsModificationServiceContainerExtensions
    {
        public static ISimpleIoc ConfigureOrderProductsModificationService(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderProductsModificationService> orderProductsModificationService)
        {
            // The registered type is IOrderProductsModificationService, inferred from the
            // delegate, and the container itself is passed in as the IServiceProvider. With
            // Reuse.Singleton, every command below shares one service instance.
            ioc.Register(() => orderProductsModificationService.Invoke(ioc), Reuse.Singleton);

            // The commands use the default reuse and resolve their dependencies inside the lambda,
            // so those dependencies must be registered before a command is first resolved, not
            // before this call. Add and duplicate go through IOrderService rather than the
            // modification service.
            ioc.Register<IAddProductCommand>(
                () => new AddProductCommand(
                    ioc.Get<IOrderService>(),
                    ioc.Get<IOrderRepository>(),
                    ioc.Get<IFetchCurrentOrCreateNewOrderCommand>()));

            ioc.Register<IUpdateProductCommand>(
                () => new UpdateProductCommand(ioc.Get<IOrderProductsModificationService>()));

            ioc.Register<IDuplicateProductCommand>(
                () => new DuplicateProductCommand(
                    ioc.Get<IFetchCurrentOrCreateNewOrderCommand>(),
                    ioc.Get<IOrderService>()));

            ioc.Register<IDeleteProductCommand>(
                () => new DeleteProductCommand(
                    ioc.Get<IOrderProductsModificationService>(),
                    ioc.Get<IOrderService>(),
                    ioc.Get<IOrderingStateService>()));

            return ioc;
        }

        public static ISimpleIoc ConfigureOrderProductsModificationUsingCustomInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderProductsModificationPlatformInvoker> platformInvoker)
        {
            // The error handler is created inside the factory, so it belongs to the singleton
            // service built here.
            ioc.ConfigureOrderProductsModificationService(
                c => new OrderProductsModificationService(
                    c.GetRequiredService<WelneRo.Framework.Core.Services.Connectivity.IConnectivityService>(),
                    c.GetRequiredService<IOrderRepository>(),
                    new OrderErrorResponseHandler(),
                    platformInvoker.Invoke(c),
                    c.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>()));

            return ioc;
        }

        public static ISimpleIoc ConfigureOrderProductsModificationUsingCustomInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderProductsModificationPlatformInvoker> platformInvoker,
            Func<IServiceProvider, IOrderErrorResponseHandler> orderErrorResponseHandler)
        {
            ioc.ConfigureOrderProductsModificationService(
                c => new OrderProductsModificationService(
                    c.GetRequiredService<WelneRo.Framework.Core.Services.Connectivity.IConnectivityService>(),
                    c.GetRequiredService<IOrderRepository>(),
                    orderErrorResponseHandler.Invoke(c),
                    platformInvoker.Invoke(c),
                    c.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>()));

            return ioc;
        }
    }
}
