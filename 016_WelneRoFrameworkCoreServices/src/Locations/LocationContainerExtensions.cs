using System;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.Infrastructure.Cache.CacheFactory;
using FlexiMvvm.Ioc;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Locations
{
    public static class LocationContainerExtensions
    {
        /// <summary>
        /// Registers the two invokers and, over them, the location service, the default location
        /// repository and the default location service, all as singletons. The cache factory,
        /// logger factory, user service and user context container must be registered before the
        /// services are first resolved.
        /// </summary>
        public static ISimpleIoc ConfigureLocationsUsingCustomInvokers(
            this ISimpleIoc ioc,
            Func<IServiceProvider, ILocationsInvoker> locationsInvoker,
            Func<IServiceProvider, IDefaultLocationInvoker> defaultLocationInvoker)
        {
            ioc.Register(() => locationsInvoker(ioc), Reuse.Singleton);
            ioc.Register(() => defaultLocationInvoker(ioc), Reuse.Singleton);

            ioc.Register<ILocationService>(
                () => new LocationService(
                    ioc.Get<ICacheFactory>(),
                    ioc.Get<ILoggerFactory>(),
                    ioc.Get<ILocationsInvoker>(),
                    new ErrorResponseHandler.ErrorResponseHandler()),
                Reuse.Singleton);

            ioc.Register<IDefaultLocationRepository>(
                () => new DefaultLocationRepository(ioc.Get<IUserContextContainer>()),
                Reuse.Singleton);

            ioc.Register<IDefaultLocationService>(
                () => new DefaultLocationService(
                    ioc.Get<IDefaultLocationRepository>(),
                    ioc.Get<ILocationService>(),
                    ioc.Get<IDefaultLocationInvoker>(),
                    ioc.Get<IUserService>(),
                    new ErrorResponseHandler.ErrorResponseHandler(),
                    ioc.Get<ILoggerFactory>()),
                Reuse.Singleton);

            return ioc;
        }
    }
}
