/*
 * Wires the payment-details screen into the container. The navigation service comes from a
 * caller-supplied factory, and the interactor from five resolved commands and services. The view
 * model comes from the interactor, the navigation service, the operation factory and feature
 * toggles. Every dependency is resolved inside a lambda, so it must be registered by the time the
 * view model is first requested, not when this method runs.
 */
using FlexiMvvm.Ioc;
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.OloPayment.Command;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Operations;
using System;

namespace WelneRo.Framework.Presentation.Views.Payments.PaymentDetails
{
    public static class PaymentDetailsRegisterExtensions
    {
        public static ISimpleIoc ConfigurePaymentDetails(this ISimpleIoc ioc,
            Func<IServiceProvider, IPaymentsNavigationService> paymentNavigationService)
        {
            // The factory receives the container itself as its IServiceProvider.
            ioc.Register<IPaymentsNavigationService>(() => paymentNavigationService(ioc));
            
            ioc.Register<IPaymentDetailsInteractor>(() => new PaymentDetailsInteractor(
                    ioc.Get<IGetPaymentMethodsCommand>(),
                    ioc.Get<IApplyDefaultPaymentMethodCommand>(),
                    ioc.Get<IDeletePaymentMethodCommand>(),
                    ioc.Get<IUserInteractionService>(),
                    ioc.Get<IRetrieveGiftCardBalanceByUserCommand>())
            );

            ioc.Register(()=>new PaymentDetailsViewModel(ioc.Get<IPaymentDetailsInteractor>(),ioc.Get<IPaymentsNavigationService>(), ioc.Get<IOperationFactory>(), ioc.Get<IFeatureTogglesService>()));
            return ioc;
        }
    }
}
