/*
 * Registers an IActivityProvider as a singleton in a FlexiMvvm service collection. The provider is
 * either the built-in one based on the CurrentActivity plugin or one built by a factory the caller
 * supplies. The default path simply passes a factory into the custom path.
 */
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using Plugin.CurrentActivity;
using System;
using FlexiMvvm.Ioc;

namespace WelneRo.Framework
{
    public static partial class ServiceCollectionExtensions
    {
        public static void RegisterDefaultActivityProviderPlatformDependencies(
            this IServiceCollection serviceCollection)
        {
            if (serviceCollection is null) throw new ArgumentNullException(nameof(serviceCollection));

            RegisterCustomActivityProviderPlatformDependencies(
                serviceCollection,
                serviceProvider => new ActivityProvider());
        }

        public static void RegisterCustomActivityProviderPlatformDependencies<TActivityProvider>(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, TActivityProvider> activityProviderProvider)
            where TActivityProvider : IActivityProvider
        {
            if (serviceCollection is null) throw new ArgumentNullException(nameof(serviceCollection));
            if (activityProviderProvider is null) throw new ArgumentNullException(nameof(activityProviderProvider));

            // The factory's result is registered under the IActivityProvider contract, so
            // consumers resolve the interface and not TActivityProvider.
            serviceCollection.Add<IActivityProvider, TActivityProvider>(
                    serviceProvider => activityProviderProvider.Invoke(serviceProvider).NotNull(),
                    Reuse.Singleton);
        }
    }
}
