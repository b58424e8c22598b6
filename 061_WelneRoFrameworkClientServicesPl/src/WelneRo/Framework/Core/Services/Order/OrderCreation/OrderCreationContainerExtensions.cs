/*
 * Registers the default order-creation invoker by handing ConfigureOrderCreationUsingCustomInvoker
 * a factory that builds OrderCreationFrameworkInvoker from the service provider.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Client.Services;
using WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderCreation;

namespace WelneRo.Framework.Core.Services.Order.OrderCreation
{
    public static partial class OrderCreationContainerExtensions
    {
        /// <summary>
        /// Configures the default invokers.
        /// </summary>
        /// <param name="ioc">The ioc.</param>
        /// <param name="client">The client.</param>
        public static ISimpleIoc ConfigureOrderCreationUsingDefaultInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // client(_) runs only when this factory is invoked, not during registration.
            ioc.ConfigureOrderCreationUsingCustomInvoker(
                _ => new OrderCreationFrameworkInvoker(client(_)));

            // Returning ioc lets callers chain further registrations.
            return ioc;
        }
    }
}
