/*
 * Registers factories for the ordering view models in a SimpleIoc container. The navigation
 * service comes either from the container itself or from a provider the caller supplies.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Ordering.Legacy.FeeDetails.Views;
using WelneRo.Framework.Ordering.Legacy.Navigation;
using WelneRo.Framework.Ordering.Legacy.Upsells.Views;

namespace WelneRo.Framework.Ordering.Legacy
{
    public static partial class SimpleIocExtensions
    {
        public static void RegisterDefaultOrderingDependencies(this ISimpleIoc simpleIoc)
        {
            if (simpleIoc == null) throw new ArgumentNullException(nameof(simpleIoc));
            // The lambda defers the lookup, so IOrderingNavigationService only has to be
            // registered by the time a view model is resolved, not when this method runs.
            simpleIoc.RegisterCustomOrderingDependencies(() => simpleIoc.Get<IOrderingNavigationService>());
        }

        public static void RegisterCustomOrderingDependencies(
            this ISimpleIoc simpleIoc,
            Func<IOrderingNavigationService> orderingNavigationServiceProvider)
        {
            if (simpleIoc == null) throw new ArgumentNullException(nameof(simpleIoc));
            if (orderingNavigationServiceProvider == null) throw new ArgumentNullException(nameof(orderingNavigationServiceProvider));
            // The provider is called inside each factory, once per created view model, and its
            // result is passed through NotNull.
            simpleIoc.Register<UpsellPickerViewModel>(() => new UpsellPickerViewModel(orderingNavigationServiceProvider().NotNull()));
            simpleIoc.Register<FeeDetailsViewModel>(() => new FeeDetailsViewModel(orderingNavigationServiceProvider().NotNull()));
        }
    }
}
