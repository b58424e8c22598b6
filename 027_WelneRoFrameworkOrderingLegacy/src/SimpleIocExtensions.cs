/*
 * Registers the ordering navigation service as a singleton in a FlexiMvvm ISimpleIoc container.
 * The default method passes the custom one a factory that creates OrderingNavigationService, so
 * both paths share one registration and callers can supply their own factory.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Ordering.Legacy.Navigation;

namespace WelneRo.Framework.Ordering.Legacy
{
    public static partial class SimpleIocExtensions
    {
        public static void RegisterDefaultOrderingPlatformDependencies(this ISimpleIoc simpleIoc)
        {
            if (simpleIoc == null)
            {
                throw new ArgumentNullException(nameof(simpleIoc));
            }

            RegisterCustomOrderingPlatformDependencies(
                simpleIoc,
                orderingNavigationServiceProvider: () => new OrderingNavigationService());
        }

        public static void RegisterCustomOrderingPlatformDependencies(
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

            // The lambda only wraps the provider, so the provider runs when the container builds
            // the instance rather than during registration. Reuse.Singleton keeps that one
            // instance for later resolutions.
            simpleIoc.Register<IOrderingNavigationService>(
                () => orderingNavigationServiceProvider().NotNull(),
                Reuse.Singleton);
        }
    }
}
