/*
 * Registers the ordering navigation service in an ISimpleIoc container, using either
 * OrderingNavigationService or a caller-supplied factory, as a singleton.
 */
#region

using System;
using System.Diagnostics.CodeAnalysis;
using FlexiMvvm;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Ordering.Navigation;

#endregion

namespace WelneRo.Framework.Ordering
{
    public static partial class SimpleIocExtensions
    {
        public static void RegisterDefaultOrderingPlatformDependencies(
            [NotNull] this ISimpleIoc simpleIoc)
        {
            if (simpleIoc == null) throw new ArgumentNullException(nameof(simpleIoc));

            // Delegates to the custom overload so both paths share validation and registration.
            RegisterCustomOrderingPlatformDependencies(simpleIoc, () => new OrderingNavigationService());
        }

        public static void RegisterCustomOrderingPlatformDependencies(
            [NotNull] this ISimpleIoc simpleIoc,
            [NotNull] Func<IOrderingNavigationService> orderingNavigationServiceProvider)
        {
            if (simpleIoc == null) throw new ArgumentNullException(nameof(simpleIoc));

            // A null factory fails here, at registration, not at first resolve.
            if (orderingNavigationServiceProvider == null)
                throw new ArgumentNullException(nameof(orderingNavigationServiceProvider));

            // The factory is called lazily inside this lambda, and its result is passed through
            // NotNull.
            simpleIoc.Register(
                () => orderingNavigationServiceProvider().NotNull(nameof(RegisterCustomOrderingPlatformDependencies)),
                Reuse.Singleton);
        }
    }
}
