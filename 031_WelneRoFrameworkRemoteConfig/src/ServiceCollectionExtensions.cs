using System;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;

namespace WelneRo.Framework.RemoteConfig
{
    /// <summary>
    /// Extension methods for <see cref="IServiceCollection"/> interface.
    /// </summary>
    public static partial class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers platform specific dependencies,
        /// which are required for the remote configuration framework to work correctly,
        /// based on the given service collection.
        /// </summary>
        /// <param name="serviceCollection"><see cref="IServiceCollection" /> to use to register dependencies.</param>
        /// <exception cref="ArgumentNullException"><paramref name="serviceCollection" /> value is null.</exception>
        public static void RegisterDefaultRemoteConfigPlatformDependencies(this IServiceCollection serviceCollection)
        {
            // Fails fast on a null collection, since an extension method can be called on a null
            // receiver.
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            // Registered as a singleton so every resolve of IRemoteConfig gets one adapter; the
            // adapter holds no state and always goes through the shared FirebaseRemoteConfig
            // instance.
            serviceCollection.Add<IRemoteConfig, RemoteConfigAdapter>(_ => new RemoteConfigAdapter(), Reuse.Singleton);
        }
    }
}
