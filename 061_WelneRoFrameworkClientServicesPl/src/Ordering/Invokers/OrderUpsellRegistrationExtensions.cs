/*
 * Registers two upsell invokers from one client factory, then returns the container for chaining.
 * OrderUpSellFrameworkInvoker goes through ConfigureOrderUpSell, and OrderUpsellFrameworkInvoker
 * goes through ConfigureOrderUpsell. The two names differ only in letter case and come from
 * different namespaces.
 */
using System;
using FlexiMvvm.Ioc;

using WelneRo.Framework.Core.Services.Order.OrderUpSell;
using WelneRo.Framework.Core.Services.Order.OrderUpsell;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers
{
    public static class OrderUpsellRegistrationExtensions
    {
        public static ISimpleIoc ConfigureOrderUpSellUsingDefaultInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IFrameworkClient> client)
        {
            ioc.ConfigureOrderUpSell(r => new OrderUpSellFrameworkInvoker(client.Invoke(r)));
            ioc.ConfigureOrderUpsell(r => new OrderUpsellFrameworkInvoker(client.Invoke(r)));

            return ioc;
        }
    }
}
