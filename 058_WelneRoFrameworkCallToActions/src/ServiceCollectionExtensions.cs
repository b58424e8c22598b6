using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.RemoteConfig;

namespace WelneRo.Framework.CallToActions
{
    /// <summary>
    /// Extensions that simplify the process of registering Call To Actions services in Dependency Injection Container.
    /// </summary>
    public static partial class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers all the default Call To Actions services.
        /// </summary>
        /// <param name="serviceCollection">Service collection to register common Call To Actions services in.</param>
        /// <param name="remoteConfigReadOnlyStorageProvider">Remote Configuration object provider.</param>
        /// <exception cref="ArgumentNullException"><see cref="serviceCollection"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><see cref="remoteConfigReadOnlyStorageProvider"/> is <see langword="null"/>.</exception>
        /// <exception cref="InvalidOperationException">Service <see cref="ICallToActionsService"/> is also registered.</exception>
        public static void RegisterDefaultCallToActionsDependencies(
            this IServiceCollection serviceCollection, Func<IServiceProvider, IRemoteConfigReadOnlyStorage> remoteConfigReadOnlyStorageProvider)
        {
            // Both arguments are checked here, before the factory is built, so a null surfaces at
            // registration and not on first resolve.
            if (serviceCollection == null)
                throw new ArgumentNullException(nameof(serviceCollection));

            if (remoteConfigReadOnlyStorageProvider == null)
                throw new ArgumentNullException(nameof(remoteConfigReadOnlyStorageProvider));

            // The storage provider and resolver are invoked inside the factory, so they are
            // resolved only when the service is first requested, not at registration time. The
            // default is routed through the custom registration so both paths share the same
            // singleton lifetime and duplicate-registration rule.
            RegisterCustomCallToActionsDependencies(serviceCollection,
                serviceProvider => new CallToActionsService(
                    remoteConfigReadOnlyStorageProvider(serviceProvider).NotNull(nameof(RegisterDefaultCallToActionsDependencies)),
                    serviceProvider.GetRequiredService<IDeepLinkResolver>()));
        }

        /// <summary>
        /// Registers a custom implementation of <see cref="ICallToActionsService"/>.
        /// </summary>
        /// <typeparam name="TCallToActionService">Custom <see cref="ICallToActionsService"/> type.</typeparam>
        /// <param name="serviceCollection">Service collection to register common Call To Actions services in.</param>
        /// <param name="callToActionServiceProvider">Custom <see cref="ICallToActionsService"/> instance provider.</param>
        /// <exception cref="ArgumentNullException"><see cref="serviceCollection"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><see cref="callToActionServiceProvider"/> is <see langword="null"/>.</exception>
        /// <exception cref="InvalidOperationException"><see cref="ICallToActionsService"/> is also registered.</exception>
        /// <exception cref="InvalidOperationException">Service <see cref="ICallToActionsService"/> is also registered.</exception>
        public static void RegisterCustomCallToActionsDependencies<TCallToActionService>(
            this IServiceCollection serviceCollection, Func<IServiceProvider, TCallToActionService> callToActionServiceProvider)
            where TCallToActionService : ICallToActionsService
        {
            // Argument checks run before anything is added, so a null argument leaves the
            // collection unchanged.
            if (serviceCollection == null)
                throw new ArgumentNullException(nameof(serviceCollection));

            if (callToActionServiceProvider == null)
                throw new ArgumentNullException(nameof(callToActionServiceProvider));

            // Registered as a singleton, so the factory runs once per container and every consumer
            // shares that one instance. A null result from the factory is rejected by NotNull,
            // with this method's name passed in, rather than being cached as the shared instance.
            serviceCollection.Add<ICallToActionsService, TCallToActionService>(
                serviceProvider => callToActionServiceProvider(serviceProvider).NotNull(nameof(RegisterCustomCallToActionsDependencies)),
                Reuse.Singleton);
        }
    }
}
