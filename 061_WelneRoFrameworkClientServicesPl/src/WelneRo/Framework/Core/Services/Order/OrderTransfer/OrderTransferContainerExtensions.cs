using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Client.Services;
using WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderTransfer;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    /// <summary>
    /// Represents the order services container extensions.
    /// </summary>
    public static partial class OrderTransferContainerExtensions
    {
        /// <summary>
        /// Configures the default invokers.
        /// </summary>
        /// <param name="ioc">The ioc.</param>
        /// <param name="client">The client.</param>
        public static ISimpleIoc ConfigureOrderTransferUsingDefaultInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // All three order-transfer invokers share one client factory; each lambda resolves the
            // client only when its invoker is constructed, not at registration time.
            // Cart rebuild is registered alongside transfer and delivery info, so a single call
            // wires every order-transfer task.
            ioc.ConfigureOrderTransferUsingCustomInvoker(
                _ => new OrderTransferFrameworkInvoker(client(_)),
                _ => new SetDeliveryInfoInvoker(client(_)),
                _ => new RebuildCartInvoker(client(_)));
            // Returns the same container so registrations can be chained.
            return ioc;
        }
    }
}
