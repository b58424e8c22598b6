/*
 * Registers the ordering navigation service in the container as a singleton. It is created through
 * the caller's factory, which is handed the container itself as its service provider.
 */
namespace WelneRo.Framework.Presentation.Views.Ordering
{
    using FlexiMvvm.Ioc;
    using System;

    public static  class OrderingContainerExtensions
    {
        public static ISimpleIoc ConfigureOrderingPresentation(this ISimpleIoc ioc, Func<IServiceProvider, IOrderingNavigationService> orderingNavigationService)
        {
            ioc.Register<IOrderingNavigationService>(() =>
            {
                return orderingNavigationService(ioc);
            },
            FlexiMvvm.Ioc.Reuse.Singleton);
            return ioc;
        }
    }
}
