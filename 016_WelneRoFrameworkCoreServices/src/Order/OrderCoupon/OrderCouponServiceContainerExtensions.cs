/*
 * Wires the order coupon service and its apply and remove commands into the IoC container. Both
 * ConfigureOrderCouponUsingCustomInvoker overloads build an OrderCouponService from the
 * connectivity service, order repository and logger factory resolved from the service provider,
 * plus a caller-supplied platform invoker, then pass that factory to ConfigureOrderCoupon. Every
 * method returns the same ioc for chaining.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Order.OrderCoupon
{
   public static partial class OrderCouponServiceContainerExtensions
   {
      public static ISimpleIoc ConfigureOrderCouponUsingCustomInvoker(
         this ISimpleIoc ioc,
         Func<IServiceProvider, IOrderCouponPlatformInvoker> platformInvoker)
      {
         // Uses a new OrderErrorResponseHandler; GetRequiredService throws if any of the three
         // resolved services is not registered.
         ioc.ConfigureOrderCoupon(serviceProvider => new OrderCouponService(
            serviceProvider.GetRequiredService<IConnectivityService>(),
            serviceProvider.GetRequiredService<IOrderRepository>(),
            new OrderErrorResponseHandler(),
            platformInvoker(serviceProvider),
            serviceProvider.GetRequiredService<ILoggerFactory>()));

         return ioc;
      }

      public static ISimpleIoc ConfigureOrderCouponUsingCustomInvoker(
         this ISimpleIoc ioc,
         Func<IServiceProvider, IOrderErrorResponseHandler> errorResponseHandler,
         Func<IServiceProvider, IOrderCouponPlatformInvoker> platformInvoker)
      {
         // Differs from the other overload only in taking the error handler from a caller factory,
         // which gets the same service provider.
         ioc.ConfigureOrderCoupon(serviceProvider => new OrderCouponService(
            serviceProvider.GetRequiredService<IConnectivityService>(),
            serviceProvider.GetRequiredService<IOrderRepository>(),
            errorResponseHandler(serviceProvider),
            platformInvoker(serviceProvider),
            serviceProvider.GetRequiredService<ILoggerFactory>()));

         return ioc;
      }

      public static ISimpleIoc ConfigureOrderCoupon(
         this ISimpleIoc ioc,
         Func<IServiceProvider, IOrderCouponService> orderCouponService)
      {
         // The ioc itself is the IServiceProvider given to the factory. The service is a
         // singleton, while each command is transient and resolves its three dependencies whenever
         // its factory runs.
         ioc.Register(() => orderCouponService(ioc), Reuse.Singleton);

         ioc.Register<IApplyOrderCouponCommand>(
            () => new ApplyOrderCouponCommand(
               ioc.Get<IOrderCouponService>(),
               ioc.Get<IOrderService>(),
               ioc.Get<IOrderingStateService>()),
            Reuse.Transient);

         ioc.Register<IRemoveOrderCouponCommand>(
            () => new RemoveOrderCouponCommand(
               ioc.Get<IOrderCouponService>(),
               ioc.Get<IOrderService>(),
               ioc.Get<IOrderingStateService>()),
            Reuse.Transient);

         return ioc;
      }
   }
}
