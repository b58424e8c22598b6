using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Client.Services;
using WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderCoupon;

namespace WelneRo.Framework.Core.Services.Order.OrderCoupon
{
    /// <summary>
    /// Registers the order coupon invoker using the supplied framework client factory.
    /// </summary>
    public static partial class OrderCouponServiceContainerExtensions
    {
        /// <summary>
        /// configures the default invokers for the services.
        /// </summary>
        /// <param name="ioc">The service Locator.</param>
        /// <param name="client">The client.</param>
        public static ISimpleIoc ConfigureOrderCouponUsingDefaultInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // The client is resolved only when the invoker is constructed.
            ioc.ConfigureOrderCouponUsingCustomInvoker(
                _ => new OrderCouponFrameworkInvoker(client(_)));
            return ioc;
        }
    }
}
