/*
 * Registers tips handling in the FlexiMvvm container. The invokers for reading the tips
 * configuration and for setting tips become singletons. An OrderTipsService built from them and
 * from other container services also becomes a singleton. Get-config and set-tips commands are
 * registered as transients over that service. Every registration takes a factory, so nothing is
 * built until first resolution.
 */
using System;
using WelneRo.Framework.Core.Services.Connectivity;
using Microsoft.Extensions.DependencyInjection;
using FlexiMvvm.Ioc;

namespace WelneRo.Framework.Core.Services.Order.OrderTips
{
    public static class OrderTipsRegistrationExtensions
    {
        /// <summary>
        /// Supplies a handler factory that returns a new OrderErrorResponseHandler, then delegates
        /// to the four-argument overload.
        /// </summary>
        public static ISimpleIoc ConfigureOrderTipsUsingCustomInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IGetTipsConfigInvoker> getTipsConfigInvoker, Func<IServiceProvider, ISetTipsInvoker> setTipsInvoker)
        {
            ioc.ConfigureOrderTipsUsingCustomInvokers(getTipsConfigInvoker, setTipsInvoker, c =>
            {
                return new OrderErrorResponseHandler();
            });

            return ioc;
        }

        public static ISimpleIoc ConfigureOrderTipsUsingCustomInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IGetTipsConfigInvoker> getTipsConfigInvoker, Func<IServiceProvider, ISetTipsInvoker> setTipsInvoker, Func<IServiceProvider, IOrderErrorResponseHandler> orderErrorResponseHandler)
        {
            ioc.RegisterGetTipsConfigInvoker(getTipsConfigInvoker);

            ioc.RegisterSetTipsInvoker(setTipsInvoker);
            
            // The service resolves the invokers registered just above, so it shares their
            // singleton instances; the handler factory runs once, inside this singleton factory.
            ioc.ConfigureOrderTipsService(container =>
                new OrderTipsService
                (
                    ioc.Get<IGetTipsConfigInvoker>(),
                    ioc.Get<ISetTipsInvoker>(),
                    ioc.Get<IConnectivityService>(),
					ioc.Get<IOrderRepository>(),
                    orderErrorResponseHandler(ioc),
                    ioc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()
                )
            );

            return ioc;
        }
        
        /// <summary>
        /// Register's type argument is inferred from the factory's return type, so the invoker is
        /// registered as IGetTipsConfigInvoker.
        /// </summary>
        public static ISimpleIoc RegisterGetTipsConfigInvoker(this ISimpleIoc ioc, Func<IServiceProvider, IGetTipsConfigInvoker> platformInvoker)
        {
            ioc.Register(
                () => platformInvoker.Invoke(ioc),
                Reuse.Singleton);

            return ioc;
        }
		
		/// <summary>
		/// Same as RegisterGetTipsConfigInvoker, registering the result under ISetTipsInvoker.
		/// </summary>
		public static ISimpleIoc RegisterSetTipsInvoker(this ISimpleIoc ioc, Func<IServiceProvider, ISetTipsInvoker> platformInvoker)
        {
            ioc.Register(
                () => platformInvoker.Invoke(ioc),
                Reuse.Singleton);

            return ioc;
        }
        
        public static ISimpleIoc ConfigureOrderTipsService(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IOrderTipsService> orderTipsService)
        {
            //register service
            ioc.Register<IOrderTipsService>(
                () => orderTipsService(ioc),
                Reuse.Singleton);

            //register commands
            ioc.Register<IGetTipsConfigCommand>(
                () => new GetTipsConfigCommand(
                    ioc.Get<IOrderTipsService>()),
                reuse: Reuse.Transient);

             // Each Get of a command builds a new command, but all of them wrap the one singleton
             // service.
             ioc.Register<ISetTipsCommand>(
                () => new SetTipsCommand(
                    ioc.Get<IOrderTipsService>()),
                reuse: Reuse.Transient);
            
            return ioc;
        }
    }
}
