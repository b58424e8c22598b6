using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using FlexiMvvm.Operations;
using JetBrains.Annotations;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.HealthCheck;
using WelneRo.Framework.Maintenance.Views;
using WelneRo.Framework.Navigation;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.Views.DateTimePicker;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Provides extension methods for <see cref="FlexiMvvm.DependencyInjection.IServiceCollection"/>.
    /// </summary>
    public static partial class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the default dependencies required for displaying date/time picker.
        /// </summary>
        /// <param name="serviceCollection">The service collection.</param>
        /// <param name="frameworkNavigationServiceProvider">
        /// The framework navigation service provider.
        /// </param>
        public static void RegisterDefaultDateTimePickerDependencies(
            [NotNull] this IServiceCollection serviceCollection,
            [NotNull] Func<System.IServiceProvider, IFrameworkNavigationService> frameworkNavigationServiceProvider)
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            if (frameworkNavigationServiceProvider is null)
            {
                throw new ArgumentNullException(nameof(frameworkNavigationServiceProvider));
            }

            // Delegates to the custom registration so both paths end in the same transient view
            // model registration.
            serviceCollection.RegisterCustomDateTimePickerDependencies(serviceProvider =>
                new DateTimePickerViewModel(
                    frameworkNavigationServiceProvider(serviceProvider).NotNull()));
        }

        /// <summary>
        /// Registers the custom dependencies required for displaying date/time picker.
        /// </summary>
        /// <param name="serviceCollection">The service collection.</param>
        /// <param name="dateTimePickerViewModelProvider">The date/time picker view model provider.</param>
        public static void RegisterCustomDateTimePickerDependencies(
            [NotNull] this IServiceCollection serviceCollection,
            [NotNull] Func<System.IServiceProvider, DateTimePickerViewModel> dateTimePickerViewModelProvider)
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            if (dateTimePickerViewModelProvider is null)
            {
                throw new ArgumentNullException(nameof(dateTimePickerViewModelProvider));
            }

            // Transient: each resolve runs the provider and returns a fresh view model; NotNull
            // rejects a provider returning null.
            serviceCollection.Add(
                serviceProvider => dateTimePickerViewModelProvider(serviceProvider).NotNull(),
                Reuse.Transient);
        }

        /// <summary>
        /// Registers the default dependencies required for loading images via FFImageLoading.
        /// </summary>
        /// <param name="serviceCollection">The service collection.</param>
        /// <param name="httpClientProviderProvider">The HTTP client provider provider.</param>
        /// <param name="environmentConfigProvider">The environment configuration provider.</param>
        public static void RegisterDefaultFFImageLoadingDependencies(
            [NotNull] this IServiceCollection serviceCollection,
            [NotNull] Func<System.IServiceProvider, IHttpClientProvider> httpClientProviderProvider,
            [NotNull] Func<System.IServiceProvider, IEnvironmentConfig> environmentConfigProvider)
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            if (httpClientProviderProvider is null)
            {
                throw new ArgumentNullException(nameof(httpClientProviderProvider));
            }

            if (environmentConfigProvider is null)
            {
                throw new ArgumentNullException(nameof(environmentConfigProvider));
            }

            // The provider delegates run at resolve time, not at registration, so their own
            // dependencies only need to be registered before first resolve.
            serviceCollection
                .RegisterCustomFFImageLoadingDependencies(serviceProvider =>
                    new ImageLoadingConfigurationFactory(
                        httpClientProviderProvider(serviceProvider).NotNull(),
                        environmentConfigProvider(serviceProvider).NotNull()));
        }

        /// <summary>
        /// Registers the custom dependencies required for loading images via FFImageLoading.
        /// </summary>
        /// <param name="serviceCollection">The service collection.</param>
        /// <param name="imageLoadingConfigurationFactoryProvider">
        /// The image loading configuration factory handler.
        /// </param>
        public static void RegisterCustomFFImageLoadingDependencies<TImageLoadingConfigurationFactory>(
            [NotNull] this IServiceCollection serviceCollection,
            [NotNull] Func<System.IServiceProvider, TImageLoadingConfigurationFactory> imageLoadingConfigurationFactoryProvider)
            where TImageLoadingConfigurationFactory : IImageLoadingConfigurationFactory
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            if (imageLoadingConfigurationFactoryProvider is null)
            {
                throw new ArgumentNullException(nameof(imageLoadingConfigurationFactoryProvider));
            }

            // Registered under the interface so consumers resolve
            // IImageLoadingConfigurationFactory; transient, so Create is called on a new factory
            // each resolve.
            serviceCollection.Add<IImageLoadingConfigurationFactory, TImageLoadingConfigurationFactory>(
                serviceProvider => imageLoadingConfigurationFactoryProvider(serviceProvider).NotNull(),
                Reuse.Transient);
        }

        /// <summary>
        /// Registers the default dependencies required for the maintenance process.
        /// </summary>
        /// <param name="serviceCollection">The service collection.</param>
        /// <param name="healthCheckServiceProvider">The health check service provider.</param>
        /// <param name="frameworkNavigationServiceProvider">
        /// The framework navigation service provider.
        /// </param>
        /// <param name="operationFactoryProvider">
        /// The operation factory provider.
        /// </param>
        public static void RegisterDefaultMaintenanceDependencies(
            [NotNull] this IServiceCollection serviceCollection,
            [NotNull] Func<System.IServiceProvider, IHealthCheckService> healthCheckServiceProvider,
            [NotNull] Func<System.IServiceProvider, IFrameworkNavigationService> frameworkNavigationServiceProvider,
            [NotNull] Func<System.IServiceProvider, IOperationFactory> operationFactoryProvider)
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            if (healthCheckServiceProvider is null)
            {
                throw new ArgumentNullException(nameof(healthCheckServiceProvider));
            }

            if (frameworkNavigationServiceProvider is null)
            {
                throw new ArgumentNullException(nameof(frameworkNavigationServiceProvider));
            }

            if (operationFactoryProvider is null)
            {
                throw new ArgumentNullException(nameof(operationFactoryProvider));
            }

            // The empty state factory is resolved from the container, so empty state dependencies
            // must be registered too or resolve fails.
            serviceCollection.RegisterCustomMaintenanceDependencies(serviceProvider => new MaintenanceViewModel(
                healthCheckServiceProvider(serviceProvider).NotNull(),
                frameworkNavigationServiceProvider(serviceProvider).NotNull(),
                serviceProvider.GetRequiredService<IEmptyStateFactory>(),
                operationFactoryProvider(serviceProvider).NotNull()));
        }

        /// <summary>
        /// Registers the custom dependencies required for the maintenance process.
        /// </summary>
        /// <param name="serviceCollection">The service collection.</param>
        /// <param name="maintenanceViewModelProvider">The maintenance view model provider.</param>
        public static void RegisterCustomMaintenanceDependencies(
            [NotNull] this IServiceCollection serviceCollection,
            [NotNull] Func<System.IServiceProvider, MaintenanceViewModel> maintenanceViewModelProvider)
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            if (maintenanceViewModelProvider is null)
            {
                throw new ArgumentNullException(nameof(maintenanceViewModelProvider));
            }

            // Transient so each navigation to maintenance gets its own view model with fresh
            // activation state.
            serviceCollection.Add(
                serviceProvider => maintenanceViewModelProvider(serviceProvider).NotNull(),
                Reuse.Transient);
        }

        /// <summary>
        /// Registers the default dependencies required for displaying an empty state.
        /// </summary>
        /// <param name="serviceCollection">The service collection.</param>
        public static void RegisterDefaultEmptyStateDependencies(
            [NotNull] this IServiceCollection serviceCollection)
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            // The default factory has no dependencies, so the provider ignores the service
            // provider.
            serviceCollection.RegisterCustomEmptyStateDependencies(serviceProvider =>
                new EmptyStateFactory());
        }

        /// <summary>
        /// Registers the custom dependencies required for displaying an empty state.
        /// </summary>
        /// <param name="serviceCollection">The service collection.</param>
        /// <param name="emptyStateFactoryProvider">
        /// The empty state factory provider.
        /// </param>
        public static void RegisterCustomEmptyStateDependencies<TEmptyStateFactory>(
            [NotNull] this IServiceCollection serviceCollection,
            [NotNull] Func<System.IServiceProvider, TEmptyStateFactory> emptyStateFactoryProvider)
            where TEmptyStateFactory : IEmptyStateFactory
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            if (emptyStateFactoryProvider is null)
            {
                throw new ArgumentNullException(nameof(emptyStateFactoryProvider));
            }

            // Singleton: the provider runs once and the same factory instance is shared.
            serviceCollection.Add<IEmptyStateFactory, TEmptyStateFactory>(
                serviceProvider => emptyStateFactoryProvider(serviceProvider).NotNull(),
                Reuse.Singleton);
        }
    }
}
