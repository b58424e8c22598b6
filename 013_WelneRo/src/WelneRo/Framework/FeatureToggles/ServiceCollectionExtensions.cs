/*
 * Registers IFeatureTogglesService in a FlexiMvvm service collection as a singleton. The default
 * method wraps the caller's storage factory in a FeatureTogglesService and passes it to the custom
 * method, so both methods end in the same registration. The container calls the factories with its
 * service provider when the service is resolved, not when it is registered.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.RemoteConfig;

namespace WelneRo.Framework.FeatureToggles
{
    public static class ServiceCollectionExtensions
    {
        public static void RegisterDefaultFeatureTogglesDependencies(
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

            // The storage factory runs inside this lambda, so it is called only when the container
            // builds the service.
            RegisterCustomFeatureTogglesDependencies(
                serviceCollection,
                serviceProvider => new FeatureTogglesService(remoteConfigReadOnlyStorageProvider.Invoke(serviceProvider).NotNull()));
        }

        public static void RegisterCustomFeatureTogglesDependencies<TFeatureToggleService>(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, TFeatureToggleService> featureToggleServiceProvider)
            where TFeatureToggleService : IFeatureTogglesService
        {
            if (serviceCollection == null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            if (featureToggleServiceProvider == null)
            {
                throw new ArgumentNullException(nameof(featureToggleServiceProvider));
            }

            // Singleton reuse means one instance is created and then shared with every consumer.
            // That instance subscribes to storage activations until it is disposed.
            serviceCollection.Add<IFeatureTogglesService, TFeatureToggleService>(
                serviceProvider => featureToggleServiceProvider.Invoke(serviceProvider).NotNull(),
                reuse: Reuse.Singleton);
        }
    }
}
