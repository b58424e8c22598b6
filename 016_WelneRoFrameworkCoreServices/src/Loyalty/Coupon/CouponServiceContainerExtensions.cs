using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Loyalty.Commands;
using WelneRo.Framework.Core.Services.Rewards;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Loyalty.Coupon
{
    /// <summary>
    /// Extensions methods for <see cref="ISimpleIoc"/> to register coupon related services.
    /// </summary>
    public static class CouponServiceContainerExtensions
    {
        /// <summary>
        /// Registers all the required dependencies to use <see cref="ICouponService"/>.
        /// </summary>
        /// <param name="ioc">The <see cref="ISimpleIoc"/> to extend.</param>
        /// <param name="platformInvoker">
        /// The platform dependent <see cref="ICouponPlatformInvoker"/>.
        /// </param>
        /// <returns>
        /// The extended altered <see cref="ISimpleIoc"/>.
        /// </returns>
        public static ISimpleIoc ConfigureCouponUsingCustomInvoker(this ISimpleIoc ioc,
            Func<IServiceProvider, ICouponPlatformInvoker> platformInvoker)
        {
            // The factory runs inside the singleton registration, so the invoker and the other
            // services are resolved once, on first request, not at configuration time.
            ConfigureCoupon(ioc,
                c => new CouponService(
                    platformInvoker.Invoke(c),
                    c.GetRequiredService<IConnectivityService>(),
                    c.GetRequiredService<ILoyaltyBalanceContainer>(),
                    c.GetRequiredService<IErrorResponseHandler>(),
                    c.GetRequiredService<ILoggerFactory>()));

            // Returning the same container lets registrations be chained.
            return ioc;
        }

        /// <summary>
        /// Registers all the required dependencies to use <see cref="ICouponService"/>.
        /// </summary>
        /// <param name="ioc">The <see cref="ISimpleIoc"/> to extend.</param>
        /// <param name="platformInvoker">
        /// The platform dependent <see cref="ICouponPlatformInvoker"/>.
        /// </param>
        /// <param name="errorResponseHandler">
        /// The <see cref="IErrorResponseHandler"/> that will be used by default in the <see cref="ICouponService"/>.
        /// </param>
        /// <returns>
        /// The extended altered <see cref="ISimpleIoc"/>.
        /// </returns>
        public static ISimpleIoc ConfigureCouponUsingCustomInvoker(this ISimpleIoc ioc,
            Func<IServiceProvider, ICouponPlatformInvoker> platformInvoker,
            Func<IServiceProvider, IErrorResponseHandler> errorResponseHandler)
        {
            // Same wiring as the overload above, except the error handler comes from the caller
            // instead of being resolved from the container.
            ConfigureCoupon(ioc,
                c => new CouponService(
                    platformInvoker.Invoke(c),
                    c.GetRequiredService<IConnectivityService>(),
                    c.GetRequiredService<ILoyaltyBalanceContainer>(),
                    errorResponseHandler.Invoke(c),
                    c.GetRequiredService<ILoggerFactory>()));

            return ioc;
        }

        /// <summary>
        /// Registers all the required dependencies to use <see cref="ICouponService"/>.
        /// </summary>
        /// <param name="ioc">The <see cref="ISimpleIoc"/> to extend.</param>
        /// <param name="couponService">
        /// The <see cref="IServiceProvider"/> to use to configure the <see cref="ICouponService"/>.
        /// </param>
        /// <returns>
        /// The extended altered <see cref="ISimpleIoc"/>.
        /// </returns>
        public static ISimpleIoc ConfigureCoupon(this ISimpleIoc ioc,
            Func<IServiceProvider, ICouponService> couponService)
        {
            // The container itself is passed as the IServiceProvider, so the factory resolves its
            // dependencies from this same container. Registered as a singleton, the service is
            // built once on first use.
            ioc.Register(() => couponService(ioc), Reuse.Singleton);
            // The command resolves the coupon service lazily, inside its own factory, so the two
            // registrations work in either order and share the one service instance.
            ioc.Register<IApplyCouponCommand>(() => new ApplyCouponCommand(ioc.Get<ICouponService>()), Reuse.Singleton);

            return ioc;
        }
    }
}
