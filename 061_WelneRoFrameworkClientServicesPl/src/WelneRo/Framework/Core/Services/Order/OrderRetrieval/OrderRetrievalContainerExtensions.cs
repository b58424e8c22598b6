using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Client.Services;
using WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderRetrieval;

namespace WelneRo.Framework.Core.Services.Order.OrderRetrieval
{
    /// <summary>
    /// Represents Order Retrieval Service container Extensions
    /// </summary>
    public static partial class OrderRetrievalContainerExtensions
    {
        /// <summary>
        /// Configures the default invoker for Order Retrieval.
        /// </summary>
        /// <param name="ioc">The ioc.</param>
        /// <param name="client">The client.</param>
        public static ISimpleIoc ConfigureOrderRetrievalUsingDefaultInvoker(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // The client is obtained from the factory only when the container builds the invoker,
            // so the factory must be usable at resolution time.
            ioc.ConfigureOrderRetrievalUsingCustomInvoker(
                _ => new OrderRetrievalFrameworkInvoker(client(_)));
            // Returns the same container so registrations can be chained.
            return ioc;
        }
    }
}
