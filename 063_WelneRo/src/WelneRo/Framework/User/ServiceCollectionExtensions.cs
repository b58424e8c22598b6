using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;

namespace WelneRo.Framework.User
{
    /// <summary>
    /// The service collection extensions for <see cref="IUserTrackingService"/>.
    /// </summary>
    public static partial class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers default user tracking dependencies in <see cref="IServiceCollection"/>
        /// as single instance.
        /// </summary>
        /// <param name="serviceCollection">The service collection.</param>
        public static void RegisterDefaultUserTrackingDependencies(
            this IServiceCollection serviceCollection)
        {
            if (serviceCollection == null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            // Every registration goes through the custom path, so the container always hands out
            // the one process-wide shared instance rather than a fresh object.
            serviceCollection.RegisterCustomUserTrackingDependencies(
                serviceProvider => UserTrackingService.Instance);
        }

        /// <summary>
        /// Registers custom user tracking dependencies in <see cref="IServiceCollection"/>
        /// as single instance.
        /// </summary>
        /// <param name="serviceCollection">The service collection.</param>
        /// <param name="userTrackingServiceProvider">
        /// The provider responsible for getting the <see cref="IUserTrackingService"/>.
        /// </param>
        public static void RegisterCustomUserTrackingDependencies<TUserTrackingService>(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, TUserTrackingService> userTrackingServiceProvider)
            where TUserTrackingService : IUserTrackingService
        {
            // Both arguments are checked here at registration time, so a null argument fails
            // immediately instead of at the first resolve.
            if (serviceCollection == null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            if (userTrackingServiceProvider == null)
            {
                throw new ArgumentNullException(nameof(userTrackingServiceProvider));
            }

            // The factory runs at most once per container because of the singleton reuse, and
            // NotNull makes a factory that returns null fail on that resolve instead of storing a
            // null service.
            serviceCollection.Add<IUserTrackingService>(
                serviceProvider => userTrackingServiceProvider(serviceProvider).NotNull(),
                Reuse.Singleton);
        }
    }
}
