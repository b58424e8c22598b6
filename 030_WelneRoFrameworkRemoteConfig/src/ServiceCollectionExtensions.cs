/*
 * Registers a remote config service in the container under both IRemoteConfigService and
 * IRemoteConfigReadOnlyStorage. The default path builds a RemoteConfigService from a registered
 * IRemoteConfig and a defaults factory supplied by the caller. It then hands that construction to
 * the custom path, which performs the registration with Reuse.Singleton. Both methods only store
 * delegates, so no service is constructed while registering.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;

namespace WelneRo.Framework.RemoteConfig
{
    /// <summary>
    /// <see cref="IServiceCollection"/> extension methods.
    /// </summary>
    public static partial class ServiceCollectionExtensions
    {
        /// <summary>
        /// Adds default implementation of <see cref="IRemoteConfigService"/> to the service collection.
        /// </summary>
        /// <param name="serviceCollection">The <see cref="IServiceCollection"/>.</param>
        /// <param name="remoteConfigDefaultParametersFactoryProvider"><see cref="IRemoteConfigDefaultParametersFactory"/> service provider.</param>
        public static void RegisterDefaultRemoteConfigDependencies(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, IRemoteConfigDefaultParametersFactory> remoteConfigDefaultParametersFactoryProvider)
        {
            if (serviceCollection is null)
                throw new ArgumentNullException(nameof(serviceCollection));

            if (remoteConfigDefaultParametersFactoryProvider is null)
                throw new ArgumentNullException(nameof(remoteConfigDefaultParametersFactoryProvider));

            // Nothing inside this lambda runs here. It is passed on and later invoked with the
            // container's service provider, which must be able to resolve IRemoteConfig at that
            // time.
            RegisterCustomRemoteConfigDependencies(
                serviceCollection,
                serviceProvider =>
                {
                    var remoteConfig = serviceProvider.GetRequiredService<IRemoteConfig>();

                    // The caller's delegate receives the same service provider, so the defaults
                    // factory itself can be resolved from the container.
                    var remoteConfigDefaultParametersFactory = remoteConfigDefaultParametersFactoryProvider(serviceProvider)
                        .NotNull();

                    return new RemoteConfigService(remoteConfig, remoteConfigDefaultParametersFactory);
                });
        }

        /// <summary>
        /// Adds implementation of <see cref="IRemoteConfigService"/> to the service collection.
        /// </summary>
        /// <typeparam name="TRemoteConfigService">Implementation of <see cref="IRemoteConfigService"/> to add.</typeparam>
        /// <param name="serviceCollection">The <see cref="IServiceCollection"/>.</param>
        /// <param name="remoteConfigServiceProvider"><typeparamref name="TRemoteConfigService"/> service provider.</param>
        public static void RegisterCustomRemoteConfigDependencies<TRemoteConfigService>(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, TRemoteConfigService> remoteConfigServiceProvider)
            where TRemoteConfigService : IRemoteConfigService, IRemoteConfigReadOnlyStorage
        {
            if (serviceCollection is null)
                throw new ArgumentNullException(nameof(serviceCollection));

            if (remoteConfigServiceProvider is null)
                throw new ArgumentNullException(nameof(remoteConfigServiceProvider));

            // Both service types are mapped to a single delegate. The generic constraint requires
            // TRemoteConfigService to implement both interfaces, so the created object satisfies
            // either one.
            serviceCollection.Add<
                IRemoteConfigService,
                IRemoteConfigReadOnlyStorage,
                TRemoteConfigService
            >(serviceProvider =>
            {
                // The created service passes through NotNull() before it is returned to the
                // container.
                return remoteConfigServiceProvider(serviceProvider)
                    .NotNull();
            }, Reuse.Singleton);
        }
    }
}
