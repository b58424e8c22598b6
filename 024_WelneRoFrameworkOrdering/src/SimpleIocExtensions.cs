/*
 * Registers the ordering view models in a SimpleIoc container as factory lambdas. The default
 * overload delegates to the custom one, passing a provider that resolves the navigation service
 * from the same container. The provider is only called inside the factories, never at registration
 * time.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.Ioc;
using FlexiMvvm.Operations;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Ordering.FeeDetails.Views;
using WelneRo.Framework.Ordering.Navigation;
using WelneRo.Framework.Ordering.Upsells.Views;

namespace WelneRo.Framework.Ordering
{
  public static partial class SimpleIocExtensions
  {
    public static void RegisterDefaultOrderingDependencies(this ISimpleIoc simpleIoc)
    {
      if (simpleIoc == null)
      {
        throw new ArgumentNullException(nameof(simpleIoc));
      }

      // Wrapping the lookup in a lambda defers resolving the navigation service until a view model
      // factory runs.
      simpleIoc.RegisterCustomOrderingDependencies(() => simpleIoc.Get<IOrderingNavigationService>());
    }

    public static void RegisterCustomOrderingDependencies(
      this ISimpleIoc simpleIoc,
      Func<IOrderingNavigationService> orderingNavigationServiceProvider)
    {
      if (simpleIoc == null)
      {
        throw new ArgumentNullException(nameof(simpleIoc));
      }

      if (orderingNavigationServiceProvider == null)
      {
        throw new ArgumentNullException(nameof(orderingNavigationServiceProvider));
      }

      // Each factory calls the provider again, so a provider that returns new instances gives each
      // view model its own navigation service.
      simpleIoc.Register(
        () => new UpsellPickerViewModel(simpleIoc.Get<IOperationFactory>(), orderingNavigationServiceProvider().NotNull(),
          simpleIoc.Get<IUpsellPickerInteractor>(), simpleIoc.Get<IFeatureTogglesService>()));
      simpleIoc.Register(
        () => new FeeDetailsViewModel(orderingNavigationServiceProvider().NotNull()));
    }
  }
}
