/*
 * Registers the pickup-time service with a caller-supplied factory for its platform invoker. The
 * lambda builds the service lazily, so its connectivity service, repository and logger factory are
 * resolved when it is first requested.
 */
using System;
using FlexiMvvm.Ioc;

namespace WelneRo.Framework.Core.Services.Order.OrderPickupTime
{
    public static partial class OrderPickupTimeContainerExtensions
    {
        /// <summary>
        /// Older overload that creates a new OrderErrorResponseHandler itself rather than taking a
        /// factory.
        /// </summary>
        [Obsolete]
        public static ISimpleIoc ConfigureOrderPickupTimeUsingCustomInvoker(this ISimpleIoc ioc, Func<IServiceProvider, IOrderPickupTimePlatformInvoker> platformInvoker)
        {
            ioc.Register<IOrderPickupTimeService>(
                () => new OrderPickupTimeService(
                            ioc.Get<Connectivity.IConnectivityService>(),
                            ioc.Get<IOrderRepository>(),
                            new OrderErrorResponseHandler(),
                            platformInvoker(ioc),
                            ioc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()
                        )
                    );
            // Returning the container lets further configuration calls be chained.
            return ioc;
        }

        /// <summary>
        /// The same registration, except that the error handler comes from the caller's factory,
        /// which receives the container.
        /// </summary>
        public static ISimpleIoc ConfigureOrderPickupTimeUsingCustomInvoker(this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderPickupTimePlatformInvoker> platformInvoker,
            Func<IServiceProvider, IOrderErrorResponseHandler> orderErrorResponseHandler)
        {
            ioc.Register<IOrderPickupTimeService>(
                () => new OrderPickupTimeService(
                            ioc.Get<Connectivity.IConnectivityService>(),
                            ioc.Get<IOrderRepository>(),
                            orderErrorResponseHandler(ioc),
                            platformInvoker(ioc),
                            ioc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()
                        )
                    );
            return ioc;
        }
    }
}
