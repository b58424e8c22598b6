using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.RemoteConfig;
using System;

namespace WelneRo.Framework.SuggestedSell.Legacy
{
    /// <summary>
    /// Provide a set of extension methods to setup various implementations of suggested sell service.
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Register default implementation of suggested sell service using specified service collection.
        /// </summary>
        /// <param name="serviceCollection">
        /// Service collection to store custom implementation of suggested sell service.
        /// </param>
        /// <param name="remoteConfigReadOnlyStorageProvider">
        /// Provide an instance which will be used to read various test groups parameters.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when any of provided arguments is <see langword="null"/>.
        /// </exception> 
        public static void RegisterDefaultSuggestedSellDependencies(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, IRemoteConfigReadOnlyStorage> remoteConfigReadOnlyStorageProvider)
        {
            if (serviceCollection == null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }
            if (remoteConfigReadOnlyStorageProvider == null)
            {
                throw new ArgumentNullException(nameof(remoteConfigReadOnlyStorageProvider));
            }

            // The default path goes through the custom registration, so both paths share the same
            // argument checks and the singleton lifetime.
            RegisterCustomSuggestedSellDependencies(serviceCollection, serviceProvider =>
            {
                // The storage factory runs inside the service factory, so the storage is resolved
                // from the container when the service is first resolved, not when this method is
                // called.
                return new SuggestedSellService(remoteConfigReadOnlyStorageProvider(serviceProvider).NotNull());
            });
        }

        /// <summary>
        /// Register custom implementation of suggested sell service using specified service collection.
        /// </summary>
        /// <param name="serviceCollection">
        /// Service collection to store custom implementation of suggested sell service.
        /// </param>
        /// <param name="analyticsServiceProvider">
        /// Provide an instance which will be used as an implementation of suggested sell service.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when any of provided arguments is <see langword="null"/>.
        /// </exception>
        public static void RegisterCustomSuggestedSellDependencies<TSuggestedSellService>(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, TSuggestedSellService> analyticsServiceProvider)
            where TSuggestedSellService : ISuggestedSellService
        {
            if (serviceCollection == null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }
            if (analyticsServiceProvider == null)
            {
                throw new ArgumentNullException(nameof(analyticsServiceProvider));
            }

            // Reuse.Singleton keeps one service instance for the container. Its storage is still
            // read on each GetTestGroup call, so the group itself is not fixed at resolution.
            serviceCollection.Add<ISuggestedSellService, TSuggestedSellService>(
                serviceProvider =>
                {
                    return analyticsServiceProvider(serviceProvider).NotNull();
                },
                Reuse.Singleton);
        }
    }
}
