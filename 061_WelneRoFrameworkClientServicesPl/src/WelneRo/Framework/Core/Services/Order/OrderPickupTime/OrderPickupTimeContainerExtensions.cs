using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Client.Services;
using WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderPickupTime;

namespace WelneRo.Framework.Core.Services.Order.OrderPickupTime
{
    /// <summary>
    /// Represents Order Date Times Service container Extensions
    /// </summary>
    public static partial class OrderPickupTimeContainerExtensions
    {
        /// <summary>
        /// Configures the default invoker for Order Date Times.
        /// </summary>
        /// <param name="ioc">The ioc.</param>
        /// <param name="client">The client.</param>
        public static ISimpleIoc ConfigureOrderPickupTimeUsingDefaultInvoker(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // Pickup-time queries go through this invoker; the client factory runs when the
            // container builds the invoker, not here.
            ioc.ConfigureOrderPickupTimeUsingCustomInvoker(
                _ => new OrderPickupTimeFrameworkInvoker(client(_)));
            // Returns the same container so registrations can be chained.
            return ioc;
        }
    }
}
