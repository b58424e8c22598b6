/*
 * Holds two registration methods that each wire one default order-modification invoker. One is for
 * additional order information and the other is for order products. Each passes a factory to its
 * matching custom-invoker method, and that factory builds the invoker from a client obtained
 * through the service provider.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Client.Services;
using WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderModification;

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    public static partial class OrderAdditionalInformationModificationContainerExtensions
    {
        /// <summary>
        /// Configures the default invokers.
        /// </summary>
        /// <param name="ioc">The ioc.</param>
        /// <param name="client">The client.</param>
        public static ISimpleIoc ConfigureOrderAdditionalInformationModificationUsingDefaultInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // The client is obtained only when the factory runs, not while this method registers
            // it.
            ioc.ConfigureOrderAdditionalInformationModificationUsingCustomInvoker(
                _ => new OrderAdditionalInformationModificationFrameworkInvoker(client(_)));
            // The container is returned so registrations can be chained.
            return ioc;
        }
    }

    public static partial class OrderProductsModificationServiceContainerExtensions
    {
        /// <summary>
        /// Configures the default invokers.
        /// </summary>
        /// <param name="ioc">The ioc.</param>
        /// <param name="client">The client.</param>
        public static ISimpleIoc ConfigureOrderProductsModificationUsingDefaultInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // This is the same pattern as above, but the factory builds
            // OrderProductsModificationFrameworkInvoker.
            ioc.ConfigureOrderProductsModificationUsingCustomInvoker(
                _ => new OrderProductsModificationFrameworkInvoker(client(_)));
            return ioc;
        }
    }
}
