/*
 * Registers both tip invokers in one call: GetTipsConfigInvoker for reading configuration and
 * SetTipsInvoker for setting tips. Each is built from the client the factory returns for the
 * container's provider, and the container is returned for chaining.
 */
using System;
using FlexiMvvm.Ioc;

using WelneRo.Framework.Core.Services.Order.OrderTips;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderTips
{
    public static class OrderTipsContainerExtensions
    {
        public static ISimpleIoc ConfigureOrderTipsUsingDefaultInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IFrameworkClient> client)
        {
            ioc.ConfigureOrderTipsUsingCustomInvokers(
                r => new GetTipsConfigInvoker(client.Invoke(r)),
                x => new SetTipsInvoker(client.Invoke(x)));

            return ioc;
        }
    }
}
