/*
 * Registers the payment services and commands in the IoC container. The first two overloads only
 * fill in defaults and pass on to the third, which does all the registering. The first turns an
 * authentication configuration factory into a handler factory that builds an
 * OloAuthenticationHandler. The second adds a default provider service that reads session info.
 * Registration only stores lambdas, so every dependency they call Get for must be registered by
 * the time the service is first resolved, not when this method runs.
 */
using System;
using System.Net.Http;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.OloPayment.Command;
using WelneRo.Framework.Core.Services.OloPayment.ErrorHandlers;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.User.Session;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.OloPayment
{
    public static class OloPaymentContainerExtensions
    {
        public const string OloClientHandlerKey = nameof(OloClientHandlerKey);

        public static void ConfigureOloPayment(
            this ISimpleIoc ioc, 
            Func<ISimpleIoc, PaymentServiceConfiguration> configurationFactory,
            Func<ISimpleIoc, IPaymentServiceAuthenticationConfiguration> oloAuthenticationConfigurationFactory)
        {
            // The lambda ignores its own container argument. It calls the configuration factory
            // with the outer ioc, and each call builds a new handler.
            ioc.ConfigureOloPayment(configurationFactory, (ISimpleIoc serviceProvider) => new OloAuthenticationHandler(oloAuthenticationConfigurationFactory(ioc)));
        }

        public static void ConfigureOloPayment(
            this ISimpleIoc ioc,
            Func<ISimpleIoc, PaymentServiceConfiguration> configurationFactory, 
            Func<ISimpleIoc, DelegatingHandler> oloClientHandlerFactory)
        {
            // The default provider service reads the provider name and token from
            // ISessionInfoContainer. Callers that use the third overload can supply a different
            // source.
            ioc.ConfigureOloPayment(
                configurationFactory, 
                oloClientHandlerFactory, 
                (c) => new OloPaymentProviderService(c.Get<ISessionInfoContainer>()));
        }

        public static void ConfigureOloPayment(
            this ISimpleIoc ioc,
            Func<ISimpleIoc, PaymentServiceConfiguration> configurationFactory,
            Func<ISimpleIoc, DelegatingHandler> oloClientHandlerFactory,
            Func<ISimpleIoc, IPaymentProviderService> paymentProviderService)
        {
            // This is transient, but the singleton PaymentService resolves it once and keeps that
            // instance.
            ioc.Register<IPaymentErrorResponseHandler>(
                () => new PaymentErrorResponseHandler(ioc.Get<IErrorResponseHandler>()),
                Reuse.Transient);

            // As a singleton, this lambda runs on the first resolve only. So configurationFactory,
            // CreateForOlo and oloClientHandlerFactory are each called once, and every command
            // shares the same client pipeline.
            ioc.Register<IPaymentService>(
                () => new PaymentService(
                    configurationFactory(ioc),
                    ioc.Get<INativeHttpClientHandlerFactory>().CreateForOlo(),
                    ioc.Get<ILoggerFactory>(), 
                    ioc.Get<IPaymentErrorResponseHandler>(),
                    oloClientHandlerFactory(ioc)),
                Reuse.Singleton);

            // This is a singleton, so the caller's factory runs once and its result is shared by
            // all the commands below.
            ioc.Register<IPaymentProviderService>(() => paymentProviderService(ioc), Reuse.Singleton);

            // Each resolve builds a new command object, but it wraps the shared singleton payment
            // and provider services.
            ioc.Register<IGetPaymentMethodsCommand>(
                () => new GetPaymentMethodsCommand(
                    ioc.Get<IPaymentService>(), 
                    ioc.Get<IPaymentProviderService>(),
                    ioc.Get<ISessionService>()),
                Reuse.Transient);

            ioc.Register<IApplyDefaultPaymentMethodCommand>(
                () => new ApplyDefaultPaymentMethodCommand(
                    ioc.Get<IPaymentService>(),
                    ioc.Get<IPaymentProviderService>(),
                    ioc.Get<IUserShortProfileService>()),
                Reuse.Transient);

            ioc.Register<IDeletePaymentMethodCommand>(
                () => new DeletePaymentMethodCommand(
                    ioc.Get<IPaymentService>(),
                    ioc.Get<IPaymentProviderService>(),
                    ioc.Get<IUserShortProfileService>()),
                Reuse.Transient);

            ioc.Register<IRetrieveGiftCardBalanceByUserCommand>(
                () => new RetrieveGiftCardBalanceByUserCommand(
                    ioc.Get<IPaymentService>(),
                    ioc.Get<IPaymentProviderService>(),
                    ioc.Get<ISessionService>()),
                Reuse.Transient);

            // Besides the payment services, this command needs IOrderService and
            // IOrderingStateService, which are registered elsewhere.
            ioc.Register<ISubmitOrderCommand>(
                () => new SubmitOrderCommand(
                    ioc.Get<IPaymentService>(),
                    ioc.Get<IOrderService>(),
                    ioc.Get<IOrderingStateService>(),
                    ioc.Get<IPaymentProviderService>(),
                    ioc.Get<IUserShortProfileService>()),
                Reuse.Transient);
        }
    }
}
