using System;
using FlexiMvvm.Ioc;
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.Framework.Presentation.Views.Ordering.UserArrivalNotification;
using WelneRo.Framework.Presentation.Views.Rewards;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    /// <summary>
    /// Three overloads chain into each other: interactor only, then both interactors, then the view
    /// model factory.
    /// </summary>
    public static class OrderConfirmationContainerExtensions
    {
        /// <summary>
        /// Registers the Order Confirmation with <see cref="OrderConfirmationViewModel"/> implementation.
        /// </summary>
        /// <param name="ioc">Instance ov <see cref="ISimpleIoc"/> IOC container.</param>
        /// <param name="orderConfirmationInteractor">Factory method that creates a instance ov <see cref="IOrderConfirmationInteractor"/> interface.</param>
        /// <returns>Modified IOC container.</returns>
        public static ISimpleIoc ConfigureOrderConfirmation(this ISimpleIoc ioc, Func<IServiceProvider, IOrderConfirmationInteractor> orderConfirmationInteractor)
        {
            // Supplies a default order info interactor built from the container's current
            // services, then delegates to the two-factory overload.
            ioc.ConfigureOrderConfirmation(orderConfirmationInteractor,
                                           container =>
                                           new OrderInfoInteractor(ioc.Get<IPlatformInteractions>(), ioc.Get<IUserInteractionService>(), ioc.Get<IOperationFactory>(), ioc.Get<ILoggerFactory>()));
            return ioc;
        }

        /// <summary>
        /// Registers the Order Confirmation with <see cref="OrderConfirmationViewModel"/> implementation.
        /// </summary>
        /// <param name="ioc">Instance ov <see cref="ISimpleIoc"/> IOC container.</param>
        /// <param name="orderConfirmationInteractor">Factory method that creates a instance ov <see cref="IOrderConfirmationInteractor"/> interface.</param>
        /// <param name="orderInfoInteractor">Factory method that creates a instance ov <see cref="IOrderInfoInteractor"/> interface.</param>
        /// <returns>Modified IOC container.</returns>
        public static ISimpleIoc ConfigureOrderConfirmation(this ISimpleIoc ioc, Func<IServiceProvider, IOrderConfirmationInteractor> orderConfirmationInteractor, Func<IServiceProvider, IOrderInfoInteractor> orderInfoInteractor)
        {
            // Both interactors are registered so other consumers can resolve them as well.
            ioc.Register(() => orderConfirmationInteractor.Invoke(ioc));
            ioc.Register(() => orderInfoInteractor.Invoke(ioc));
            // Registers the default view model, built on every resolve from the container's
            // services.
            ioc.ConfigureOrderConfirmation(container =>
            {
                var viewModel = new OrderConfirmationViewModel(ioc.Get<IOperationFactory>(),
                                                               orderConfirmationInteractor.Invoke(ioc),
                                                               ioc.Get<IOrderInfoInteractor>(),
                                                               ioc.Get<IUserService>(),
                                                               ioc.Get<IUserArrivalNotificationInteractor>(),
                                                               ioc.Get<IFeatureTogglesService>(),
                                                               ioc.Get<ILoggerFactory>(),
                                                               ioc.Get<WelneRo.Framework.Ordering.Navigation.IOrderingNavigationService>());
                return viewModel;
            });

            return ioc;
        }

        /// <summary>
        /// Registers the Order Confirmation with custom <typeparamref name="TViewModel"/> implementation.
        /// </summary>
        /// <param name="ioc">Instance ov <see cref="ISimpleIoc"/> IOC container.</param>
        /// <param name="orderConfirmationViewModel">Factory method that creates a instance of
        /// <typeparamref name="TViewModel"/> interface.</param>
        /// <returns>Modified IOC container.</returns>
        public static ISimpleIoc ConfigureOrderConfirmation<TViewModel>(this ISimpleIoc ioc, Func<IServiceProvider, TViewModel> orderConfirmationViewModel)
            where TViewModel : OrderConfirmationViewModel
        {
            // Registering a custom TViewModel factory here replaces the default view model only if
            // the container lets a later registration win.
            ioc.Register(() => orderConfirmationViewModel.Invoke(ioc));
            return ioc;
        }
    }
}
