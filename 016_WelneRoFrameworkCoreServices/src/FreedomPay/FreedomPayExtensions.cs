/*
 * Wires the FreedomPay payment feature into an ISimpleIoc container and supplies the HTTP handler
 * that authenticates its calls. The three ConfigureFreedomPayPayment overloads chain: the shortest
 * builds a FreedomPayAuthenticationHandler from the authentication configuration, the middle one
 * adds the default session-based provider service, and the longest makes every registration. The
 * payment service and provider service are singletons shared by the transient command objects.
 */
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.FreedomPay.Command;
using WelneRo.Framework.Core.Services.FreedomPay.ErrorHandlers;
using WelneRo.Framework.Core.Services.FreedomPay.Models;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.User.Session;
using Microsoft.Extensions.Logging;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    public class FreedomPayAuthenticationHandler : DelegatingHandler
    {
        private readonly IPaymentServiceAuthenticationConfiguration _configuration;

        public FreedomPayAuthenticationHandler(IPaymentServiceAuthenticationConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <inheritdoc />
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Every outgoing request gets an Authorization header with scheme Key and the
            // configured API key, replacing any header already set.
            request.Headers.Authorization = new AuthenticationHeaderValue("Key", _configuration.ApiKey);

            return await base.SendAsync(request, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
        }
    }

    public static class FreedomPayPaymentContainerExtensions
    {
        public const string FreedomPayClientHandlerKey = "FreedomPayClientHandlerKey";

        public static void ConfigureFreedomPayPayment(this ISimpleIoc ioc, Func<ISimpleIoc, PaymentServiceConfiguration> configurationFactory, Func<ISimpleIoc, IPaymentServiceAuthenticationConfiguration> freedomPayAuthenticationConfigurationFactory)
        {
            // The handler factory's own argument is not used; the authentication configuration is
            // read from ioc instead.
            ConfigureFreedomPayPayment(ioc, configurationFactory, serviceProvider => new FreedomPayAuthenticationHandler(freedomPayAuthenticationConfigurationFactory(ioc)));
        }

        public static void ConfigureFreedomPayPayment(this ISimpleIoc ioc, Func<ISimpleIoc, PaymentServiceConfiguration> configurationFactory, Func<ISimpleIoc, DelegatingHandler> oloClientHandlerFactory)
        {
            ConfigureFreedomPayPayment(ioc, configurationFactory, oloClientHandlerFactory, (c) => new FreedomPayPaymentProviderService(c.Get<ISessionInfoContainer>()));
        }

        public static void ConfigureFreedomPayPayment(this ISimpleIoc ioc, Func<ISimpleIoc, PaymentServiceConfiguration> configurationFactory, Func<ISimpleIoc, DelegatingHandler> oloClientHandlerFactory, Func<ISimpleIoc, IPaymentProviderService> paymentProviderService)
        {
            ioc.Register<IPaymentErrorResponseHandler>(() => new PaymentErrorResponseHandler(ioc.Get<IErrorResponseHandler>()), Reuse.Transient);
            // As a singleton, the configuration factory, handler factory and native handler are
            // used once, when IPaymentService is first resolved, and that one service then serves
            // every command.
            ioc.Register<IPaymentService>(() => new PaymentService(configurationFactory(ioc), ioc.Get<INativeHttpClientHandlerFactory>().CreateForOlo(), ioc.Get<ILoggerFactory>(), ioc.Get<IPaymentErrorResponseHandler>(), oloClientHandlerFactory(ioc)), Reuse.Singleton);
            // The generic type is inferred from the factory's return type, so this registers
            // IPaymentProviderService, which the commands below resolve.
            ioc.Register(() => paymentProviderService(ioc), Reuse.Singleton);
            // Each resolve builds a new command object, while all commands share the singleton
            // services.
            ioc.Register<IGetPaymentMethodsCommand>(() => new GetPaymentMethodsCommand(ioc.Get<IPaymentService>(), ioc.Get<IPaymentProviderService>(), ioc.Get<ISessionService>()), Reuse.Transient);
            ioc.Register<IApplyDefaultPaymentMethodCommand>(() => new ApplyDefaultPaymentMethodCommand(ioc.Get<IPaymentService>(), ioc.Get<IPaymentProviderService>(), ioc.Get<Services.User.IUserShortProfileService>()), Reuse.Transient);
            ioc.Register<IDeletePaymentMethodCommand>(() => new DeletePaymentMethodCommand(ioc.Get<IPaymentService>(), ioc.Get<IPaymentProviderService>(), ioc.Get<Services.User.IUserShortProfileService>()), Reuse.Transient);
        }
    }
}
