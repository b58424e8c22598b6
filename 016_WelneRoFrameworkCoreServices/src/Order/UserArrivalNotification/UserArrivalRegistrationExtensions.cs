/*
 * Offers three overloads that register the arrival notification service as a singleton. The
 * invoker-only overload adds a default OrderErrorResponseHandler and calls the
 * invoker-plus-handler overload. That overload builds UserArrivalNotificationService from required
 * container services and calls the service-factory overload, which does the actual registration.
 */
using System;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using Reuse = FlexiMvvm.Ioc.Reuse;
using WelneRo.Framework.Core.Services.Connectivity;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Order.UserArrivalNotification
{
    public static class UserArrivalRegistrationExtensions
    {
        public static ISimpleIoc ConfigureUserArrivalNotification(this ISimpleIoc ioc, Func<IServiceProvider, IUserArrivalNotificationService> userArrivalNotificationServiceProvider)
        {
            // The container is cast to IServiceProvider inside the factory, so a container that is
            // not one fails when the service is first built, not at registration.
            ioc.Register<IUserArrivalNotificationService>(() => userArrivalNotificationServiceProvider((IServiceProvider)ioc), Reuse.Singleton);

            return ioc;
        }
        
        public static ISimpleIoc ConfigureUserArrivalNotification(this ISimpleIoc ioc, Func<IServiceProvider, IUserArrivalNotificationPlatformInvoker> platformInvoker)
        {
            // The handler factory builds a fresh OrderErrorResponseHandler each time it is
            // invoked.
            ioc.ConfigureUserArrivalNotification(platformInvoker, c => new OrderErrorResponseHandler());

            return ioc;
        }
        
        public static ISimpleIoc ConfigureUserArrivalNotification(this ISimpleIoc ioc, 
                                                                  Func<IServiceProvider, IUserArrivalNotificationPlatformInvoker> platformInvoker,
                                                                  Func<IServiceProvider, IOrderErrorResponseHandler> orderErrorResponseHandler)
        {
            // Compiles to the service-factory overload because this lambda returns an
            // IUserArrivalNotificationService. GetRequiredService throws if the connectivity
            // service, repository or logger factory is not registered.
            ioc.ConfigureUserArrivalNotification(c => new UserArrivalNotificationService(c.GetRequiredService<IConnectivityService>(),
                                                                                         c.GetRequiredService<IOrderRepository>(),
                                                                                         orderErrorResponseHandler.Invoke(c),
                                                                                         platformInvoker(c),
                                                                                         c.GetRequiredService<ILoggerFactory>()));

            return ioc;
        }
    }
}
