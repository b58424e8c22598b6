/*
 * Registers the default order-rewards invoker through ConfigureOrderRewardsUsingCustomInvoker,
 * with a factory that builds it from the client.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Client.Services;
using WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderReward;

namespace WelneRo.Framework.Core.Services.Order.OrderReward
{
    public static partial class OrderRewardsContainerExtensions
    {
        /// <summary>
        /// Configures the default invokers.
        /// </summary>
        /// <param name="ioc">The ioc.</param>
        /// <param name="client">The client.</param>
        public static ISimpleIoc ConfigureOrderRewardsUsingDefaultInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // The explicit cast passes the factory argument as the IServiceProvider that client
            // expects; client runs only when the factory is invoked.
            ioc.ConfigureOrderRewardsUsingCustomInvoker(
                _ => new OrderRewardsFrameworkInvoker(client((IServiceProvider)_)));

            // Returns the same container for chaining.
            return ioc;
        }
    }
}
