using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.Loyalty.Coupon;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Invokers.ApplyCoupon
{
    /// <summary>
    /// Represents an extensions class for registering coupon services.
    /// </summary>
    public static class CouponContainerExtensions
    {
        /// <summary>
        /// Registers Apply Coupon in the IoC container with the default coupon invoker.
        /// </summary>
        /// <param name="ioc">The IoC container.</param>
        /// <param name="client">A function to get a framework client.</param>
        public static ISimpleIoc ConfigureCouponUsingDefaultInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // Registers the coupon invoker; the client is resolved only when the invoker is
            // constructed.
            ioc.ConfigureCouponUsingCustomInvoker(_ => 
                new CouponFrameworkInvoker(client(_)));
            return ioc;
        }
    }
}
