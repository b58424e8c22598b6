/*
 * Registers the ordering view models with the dependency container.
 * RegisterDefaultOrderingDependencies forwards to the custom overload and resolves every
 * dependency from the container, except the upsell picker interactor, which comes from a
 * caller-supplied factory. The custom overload takes one factory per dependency and registers
 * constructors for the upsell picker, fee details and customer satisfaction survey view models.
 * Those constructors call the factories with the resolving service provider. The navigation
 * service factory is shared by all three view models.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Operations;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Ordering.CustomerSatisfactionSurvey.Views;
using WelneRo.Framework.Ordering.FeeDetails.Views;
using WelneRo.Framework.Ordering.Navigation;
using WelneRo.Framework.Ordering.Upsells.Views;
using WelneRo.Framework.FeatureToggles;

namespace WelneRo.Framework.Ordering
{
    public static partial class ServiceCollectionExtensions
    {
        /// <summary>
        /// The interactor factory is the only dependency the caller must supply; the other four are
        /// resolved from the same container with GetRequiredService.
        /// </summary>
        public static void RegisterDefaultOrderingDependencies(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, IUpsellPickerInteractor> upsellPickerInteractorProvider)
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }
            if (upsellPickerInteractorProvider is null)
            {
                throw new ArgumentNullException(nameof(upsellPickerInteractorProvider));
            }

            // Each lambda runs later, with the resolving provider, inside the view model factories
            // registered by the custom overload, not during this call.
            serviceCollection.RegisterCustomOrderingDependencies(
                serviceProvider => serviceProvider.GetRequiredService<IOperationFactory>(),
                serviceProvider => serviceProvider.GetRequiredService<IOrderingNavigationService>(),
                serviceProvider => upsellPickerInteractorProvider(serviceProvider).NotNull(),
                serviceProvider => serviceProvider.GetRequiredService<IFeatureTogglesService>(),
                serviceProvider => serviceProvider.GetRequiredService<IEnvironmentConfig>());
        }

        /// <summary>
        /// The type parameters let callers pass factories that return concrete types. The
        /// constraints require each to implement the matching interface, and the view models
        /// receive them through those interfaces.
        /// </summary>
        public static void RegisterCustomOrderingDependencies<
            TOperationFactory,
            TOrderingNavigationService,
            TUpsellPickerInteractor,
            TFeatureTogglesService,
            TEnvironmentConfig>(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, TOperationFactory> operationFactoryProvider,
            Func<IServiceProvider, TOrderingNavigationService> orderingNavigationServiceProvider,
            Func<IServiceProvider, TUpsellPickerInteractor> upsellPickerInteractorProvider,
            Func<IServiceProvider, TFeatureTogglesService> featureTogglesServiceProvider,
            Func<IServiceProvider, TEnvironmentConfig> environmentConfigProvider)
            where TOperationFactory : IOperationFactory
            where TOrderingNavigationService : IOrderingNavigationService
            where TUpsellPickerInteractor : IUpsellPickerInteractor
            where TFeatureTogglesService : IFeatureTogglesService
            where TEnvironmentConfig : IEnvironmentConfig
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }
            if (operationFactoryProvider is null)
            {
                throw new ArgumentNullException(nameof(operationFactoryProvider));
            }
            if (orderingNavigationServiceProvider is null)
            {
                throw new ArgumentNullException(nameof(orderingNavigationServiceProvider));
            }
            if (upsellPickerInteractorProvider is null)
            {
                throw new ArgumentNullException(nameof(upsellPickerInteractorProvider));
            }

            // This factory calls four providers each time it runs, so each of those dependencies
            // is looked up again for every UpsellPickerViewModel it builds.
            serviceCollection.Add(serviceProvider => new UpsellPickerViewModel(
                operationFactoryProvider(serviceProvider).NotNull(),
                orderingNavigationServiceProvider(serviceProvider).NotNull(),
                upsellPickerInteractorProvider(serviceProvider).NotNull(),
                featureTogglesServiceProvider(serviceProvider).NotNull()));

            // Fee details needs only the navigation service.
            serviceCollection.Add(serviceProvider => new FeeDetailsViewModel(
                orderingNavigationServiceProvider(serviceProvider).NotNull()));

            // The survey view model takes the environment config and the navigation service, both
            // resolved from the same provider passed to this factory.
            serviceCollection.Add(serviceProvider => new CustomerSatisfactionSurveyViewModel(
                environmentConfigProvider(serviceProvider).NotNull(),
                orderingNavigationServiceProvider(serviceProvider.NotNull())));
        }
    }
}
