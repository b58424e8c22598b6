using FlexiMvvm.Ioc;
namespace WelneRo.Framework.Ordering
{
    using System;
    using FlexiMvvm;
    using FlexiMvvm.DependencyInjection;
    using WelneRo.Framework.Ordering.Navigation;

    /// <summary>
    /// Extension methods for  <see cref="IServiceCollection" />.
    /// </summary>
    public static partial class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers default ordering dependencies associated with this platform.
        /// </summary>
        /// <param name="serviceCollection">Service Collection.</param>
        public static void RegisterDefaultOrderingPlatformDependencies(this IServiceCollection serviceCollection)
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            // Delegates to the custom overload so both paths share the same null checks and
            // singleton lifetime. The service provider argument is not used by the default
            // factory.
            serviceCollection.RegisterCustomOrderingPlatformDependencies(
                serviceProvider => new OrderingNavigationService());
        }

        /// <summary>
        /// Registers custom ordering dependencies associated with this platform.
        /// </summary>
        /// <typeparam name="TOrderingNavigationService">Ordering navigation service type.</typeparam>
        /// <param name="serviceCollection">Service Collection.</param>
        /// <param name="orderingNavigationServiceProvider">Ordering navigation service provider.</param>
        public static void RegisterCustomOrderingPlatformDependencies<TOrderingNavigationService>(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, TOrderingNavigationService> orderingNavigationServiceProvider)
            where TOrderingNavigationService : IOrderingNavigationService
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            if (orderingNavigationServiceProvider is null)
            {
                throw new ArgumentNullException(nameof(orderingNavigationServiceProvider));
            }

            // The interface is registered as a singleton, so every consumer resolves the same
            // navigation service. NotNull is applied to the factory result.
            serviceCollection.Add<IOrderingNavigationService, TOrderingNavigationService>(serviceProvider =>
                orderingNavigationServiceProvider(serviceProvider).NotNull(),
                Reuse.Singleton);
        }
    }
}
