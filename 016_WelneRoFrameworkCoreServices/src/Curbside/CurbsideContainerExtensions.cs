using System;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.Infrastructure.Cache.CacheFactory;
using FlexiMvvm.Ioc;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Curbside {
    public static class CurbsideContainerExtensions {
        /// <summary>
        /// Configures Curbside service using platform-specific invokers
        /// </summary>
        /// <param name="ioc">IoC container.</param>
        /// <param name="getCarsInvoker">Factory to invoke get cars operation at native platform.</param>
        /// <param name="addCarInvoker">Factory to invoke add car operation at native platform.</param>
        /// <param name="removeCarInvoker">Factory to invoke remove car operation at native platform.</param>
        /// <returns>IoC container with Curbside service</returns>
        public static ISimpleIoc ConfigureCurbsideUsingCustomInvokers (
            this ISimpleIoc ioc,
            Func<IServiceProvider, IGetCarsInvoker> getCarsInvoker,
            Func<IServiceProvider, IAddCarInvoker> addCarInvoker,
            Func<IServiceProvider, IRemoveCarInvoker> removeCarInvoker) {

            // The invoker registrations come first so the service factory below can resolve them;
            // they are singletons, so every resolve returns the same instance.
            ioc.RegisterGetCarsInvoker (getCarsInvoker);
            ioc.RegisterAddCarInvoker (addCarInvoker);
            ioc.RegisterRemoveCarInvoker (removeCarInvoker);

            // The lambda ignores its container argument and resolves from ioc directly. The cache
            // factory, logger factory, user service and user context container must already be
            // registered before the service is first resolved.
            ioc.ConfigureCurbsideService (curbsideService: container => new CurbsideService (
                getCarsInvoker: ioc.Get<IGetCarsInvoker> (),
                addCarInvoker: ioc.Get<IAddCarInvoker> (),
                removeCarInvoker: ioc.Get<IRemoveCarInvoker> (),
                cacheFactory: ioc.Get<ICacheFactory> (),
                loggerFactory: ioc.Get<ILoggerFactory> (),
                userService: ioc.Get<IUserService>(),
                userContextContainer: ioc.Get<IUserContextContainer>()));

            return ioc;
        }

        /// <summary>
        /// Registers custom invoker for get cars operation.
        /// </summary>
        /// <param name="ioc">IoC container.</param>
        /// <param name="platformInvoker">Factory to invoke get cars operation at native platform.</param>
        /// <returns>IoC container with registered get cars invoker.</returns>
        public static ISimpleIoc RegisterGetCarsInvoker (this ISimpleIoc ioc, Func<IServiceProvider, IGetCarsInvoker> platformInvoker) {
            // The factory runs on first resolve, not at registration, and the result is reused as
            // a singleton. The container itself is passed as the service provider.
            ioc.Register<IGetCarsInvoker> (factory: () => platformInvoker (ioc), reuse: Reuse.Singleton);
            return ioc;
        }

        /// <summary>
        /// Registers custom invoker for add car operation.
        /// </summary>
        /// <param name="ioc">IoC container.</param>
        /// <param name="platformInvoker">Factory to invoke add car operation at native platform.</param>
        /// <returns>IoC container with registered add car invoker.</returns>
        public static ISimpleIoc RegisterAddCarInvoker (this ISimpleIoc ioc, Func<IServiceProvider, IAddCarInvoker> platformInvoker) {
            // The factory runs lazily on first resolve; the singleton reuse means one add invoker
            // per container.
            ioc.Register<IAddCarInvoker> (factory: () => platformInvoker (ioc), reuse: Reuse.Singleton);
            return ioc;
        }

        /// <summary>
        /// Registers custom invoker for remove car operation.
        /// </summary>
        /// <param name="ioc">IoC container.</param>
        /// <param name="platformInvoker">Factory to invoke remove car operation at native platform.</param>
        /// <returns>IoC container with registered remove car invoker.</returns>
        public static ISimpleIoc RegisterRemoveCarInvoker (this ISimpleIoc ioc, Func<IServiceProvider, IRemoveCarInvoker> platformInvoker) {
            // The factory runs lazily on first resolve; the singleton reuse means one remove
            // invoker per container.
            ioc.Register<IRemoveCarInvoker> (factory: () => platformInvoker (ioc), reuse: Reuse.Singleton);
            return ioc;
        }

        /// <summary>
        /// Configures Curbside service at the container.
        /// </summary>
        /// <param name="ioc">IoC container.</param>
        /// <param name="curbsideService">Creator of Curbside service instance.</param>
        public static ISimpleIoc ConfigureCurbsideService (this ISimpleIoc ioc, Func<IServiceProvider, ICurbsideService> curbsideService) {
            // The service is a singleton, so all commands share one car state stream and one
            // cache.
            ioc.Register<ICurbsideService> (factory: () => curbsideService (ioc), reuse: Reuse.Singleton);

            // Commands are transient, so each resolve makes a new command wrapping the same
            // singleton service.
            ioc.Register<IGetCarsStateChangedCommand> (factory: () => new GetCarsStateChangedCommand (ioc.Get<ICurbsideService> ()), reuse: Reuse.Transient);

            ioc.Register<IGetCarsCommand> (factory: () => new GetCarsCommand (ioc.Get<ICurbsideService> ()), reuse: Reuse.Transient);
            ioc.Register<IAddCarCommand> (factory: () => new AddCarCommand (ioc.Get<ICurbsideService> ()), reuse: Reuse.Transient);
            ioc.Register<IRemoveCarCommand> (factory: () => new RemoveCarCommand (ioc.Get<ICurbsideService> ()), reuse: Reuse.Transient);

            return ioc;
        }
    }
}
