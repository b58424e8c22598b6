using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.AppStartup;

namespace WelneRo.Framework.DeepLinks
{
    public static partial class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers default object instances of:
        /// <see cref="IDeepLinkHandlerRegistry{TDeepLinkHandler}"/> as <see cref="DeepLinkHandlerRegistry{TDeepLinkHandler}"/>,
        /// <see cref="IDeepLinksService"/> as <see cref="DeepLinksService"/> and
        /// their dependencies.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// Thrown when <paramref name="serviceCollection"/> is <see langword="null"/>.
        /// Thrown when <paramref name="appStartupServiceProvider"/> is <see langword="null"/>.
        /// Thrown when <paramref name="operationFactoryProvider"/> is <see langword="null"/>.
        /// </exception>
        public static void RegisterDefaultDeepLinksDependencies<TDeepLinkHandler>(this IServiceCollection serviceCollection,
            Func<IServiceProvider, IAppStartupService> appStartupServiceProvider,
            Func<IServiceProvider, FlexiMvvm.Operations.IOperationFactory> operationFactoryProvider)
            where TDeepLinkHandler : IDeepLinkHandler
        {
            if (serviceCollection == null) throw new ArgumentNullException(nameof(serviceCollection));
            if (appStartupServiceProvider == null) throw new ArgumentNullException(nameof(appStartupServiceProvider));
            if (operationFactoryProvider == null) throw new ArgumentNullException(nameof(operationFactoryProvider));

            // The default service is built from the same singleton registry the app fills,
            // resolved here through IDeepLinkHandlerLookup.
            serviceCollection.RegisterCustomDeepLinksDependencies<TDeepLinkHandler,
                DeepLinkHandlerRegistry<TDeepLinkHandler>,
                DeepLinksService>(
                    serviceProvider => new DeepLinkHandlerRegistry<TDeepLinkHandler>(),
                    serviceProvider =>
                    {
                        // Dependencies resolve lazily, on first resolution of IDeepLinksService,
                        // so the startup and operation providers may depend on services registered
                        // later.
                        return new DeepLinksService(
                            appStartupServiceProvider(serviceProvider).NotNull(nameof(RegisterDefaultDeepLinksDependencies)),
                            operationFactoryProvider(serviceProvider).NotNull(nameof(RegisterDefaultDeepLinksDependencies)),
                            serviceProvider.GetRequiredService<IDeepLinkHandlerLookup>().NotNull(nameof(RegisterDefaultDeepLinksDependencies)));
                    });
        }

        /// <summary>
        /// Registers custom object instances of:
        /// <see cref="IDeepLinkHandlerRegistry{TDeepLinkHandler}"/> as <typeparamref name="TDeepLinkHandlerRegistry"/>,
        /// <see cref="IDeepLinksService"/> as <typeparamref name="TDeepLinksService"/> and
        /// their dependencies.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// Thrown when <paramref name="serviceCollection"/> is <see langword="null"/>.
        /// Thrown when <paramref name="deepLinkHandlerRegistryProvider"/> is <see langword="null"/>.
        /// Thrown when <paramref name="deepLinksServiceProvider"/> is <see langword="null"/>.
        /// </exception>
        public static void RegisterCustomDeepLinksDependencies<TDeepLinkHandler, TDeepLinkHandlerRegistry, TDeepLinksService>(this IServiceCollection serviceCollection,
            Func<IServiceProvider, TDeepLinkHandlerRegistry> deepLinkHandlerRegistryProvider,
            Func<IServiceProvider, TDeepLinksService> deepLinksServiceProvider)
            where TDeepLinkHandler : IDeepLinkHandler
            where TDeepLinkHandlerRegistry : IDeepLinkHandlerRegistry<TDeepLinkHandler>, IDeepLinkHandlerLookup, IDeepLinkHandlerLookup<TDeepLinkHandler>
            where TDeepLinksService : IDeepLinksService
        {
            if (serviceCollection == null) throw new ArgumentNullException(nameof(serviceCollection));
            if (deepLinkHandlerRegistryProvider == null) throw new ArgumentNullException(nameof(deepLinkHandlerRegistryProvider));
            if (deepLinksServiceProvider == null) throw new ArgumentNullException(nameof(deepLinksServiceProvider));

            // One singleton instance answers all three interfaces, so handlers added through the
            // registry are the ones the lookup sees; separate registrations would give separate,
            // empty lists.
            serviceCollection.Add<IDeepLinkHandlerRegistry<TDeepLinkHandler>, IDeepLinkHandlerLookup, IDeepLinkHandlerLookup<TDeepLinkHandler>, TDeepLinkHandlerRegistry>(
                serviceProvider => deepLinkHandlerRegistryProvider(serviceProvider).NotNull(nameof(RegisterCustomDeepLinksDependencies)),
                Reuse.Singleton);
            // Null from either provider fails at resolution time with the method name, not at
            // registration.
            serviceCollection.Add<IDeepLinksService, TDeepLinksService>(
                serviceProvider => deepLinksServiceProvider(serviceProvider).NotNull(nameof(RegisterCustomDeepLinksDependencies)),
                Reuse.Singleton);
        }
    }
}
