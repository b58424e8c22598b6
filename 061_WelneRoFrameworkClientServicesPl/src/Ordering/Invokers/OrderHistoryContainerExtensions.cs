/*
 * Registers OrderHistoryFrameworkInvoker as the order-history invoker, built from the client the
 * factory returns for the container's provider, and returns the same container for chaining.
 */
using System;
using FlexiMvvm.Ioc;

using WelneRo.Framework.Core.Services.Order.OrderHistory;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers
{
    public static class OrderHistoryContainerExtensions
    {
        public static ISimpleIoc ConfigureOrderHistoryUsingDefaultInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IFrameworkClient> client)
        {
            ioc.ConfigureOrderHistoryUsingCustomInvoker(r => new OrderHistoryFrameworkInvoker(client.Invoke(r)));

            return ioc;
        }
    }
}
