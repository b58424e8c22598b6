/*
 * Integration tests of BrilaRex account and ordering services, each with a fresh platform server
 * started in this process and a fresh container built by ApplicationBootstrapper.Register. Before
 * the bootstrapper runs, InitializeAsync registers an environment config pointing at the server
 * and a plain HttpClientHandler for every client kind. It also registers a null logger factory and
 * the default secure storage, encryptor and version tracking services. Tests resolve services from
 * _ioc: sign-up and sign-in must leave a session with an auth token, and an OrderingMobileApi on
 * the resolved IPlatformClient builds carts priced by the server. DisposeAsync stops the server.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using WelneRo.BrilaRex.Application.Bootstrappers;
using WelneRo.BrilaRex.Platform.Client.Services;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;
using WelneRo.Framework;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignInCredentials;
using WelneRo.Framework.Core.Services.Authentication.SignUp;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.User.Session;
using WelneRo.Stubs.PlatformServer;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    /// <summary>
    /// BrilaRex's account and ordering services, resolved from the container its application
    /// bootstrapper builds, against the backend
    /// stand-in started in this process: the session they store is the one the client then sends.
    /// </summary>
    public sealed class AccountAndBasketServicesTests : IAsyncLifetime
    {
        /// <summary>
        /// xUnit creates a new instance and calls InitializeAsync for every test, so each test has
        /// its own server and its own accounts.
        /// </summary>
        private PlatformServer _server;
        /// <summary>
        /// Built over the same ServiceCollection that BootstrapperConfig receives below.
        /// </summary>
        private ISimpleIoc _ioc;

        /// <summary>
        /// Every optional integration config is null and crash reporting and analytics are off;
        /// only PlatformConfig matters, carrying the server URL and a pinning config with false as
        /// its first argument.
        /// </summary>
        private sealed class Environment : IEnvironmentConfig
        {
            /// <summary>
            /// One chain with all three parts null, shared by both pin slots.
            /// </summary>
            private static readonly SslCertificateChain NoPins = new SslCertificateChain(null, null, null);

            public Environment(string url) => PlatformConfig = new PlatformConfig(url, "key", new SslPinningConfig(false, NoPins, NoPins));
            public CurrentEnvironment CurrentEnvironment => CurrentEnvironment.Qa;
            public bool IsUiTest => true;
            public bool EnableCrashReporting => false;
            public bool EnableAnalytics => false;
            public AppCenterConfig AppCenterConfig => null;
            public ApplicationInsightsConfig ApplicationInsightsConfig => null;
            public KochavaConfig KochavaConfig => null;
            public BritefenConfig BritefenConfig => null;
            public FreedomPayConfig FreedomPayConfig => null;
            public PlatformConfig PlatformConfig { get; }
            public OloConfig OloConfig => null;
            public string CustomerSatisfactionSurveyUrl => null;
            public RecaptchaConfig RecaptchaConfig => null;
            public GatewayMerchantConfig GatewayMerchantConfig => null;
        }

        /// <summary>
        /// Returns a new plain HttpClientHandler on every call, for every client kind, with no
        /// pinning configured.
        /// </summary>
        private sealed class Handlers : INativeHttpClientHandlerFactory
        {
            public HttpMessageHandler CreateForPlatform() => new HttpClientHandler();
            public HttpMessageHandler CreateForPlatformSession() => new HttpClientHandler();
            public HttpMessageHandler CreateForPlatformHealth() => new HttpClientHandler();
            public HttpMessageHandler CreateForOlo() => new HttpClientHandler();
            public HttpMessageHandler CreateForCheetah() => new HttpClientHandler();
            public HttpMessageHandler CreateForImages() => new HttpClientHandler();
        }

        public async Task InitializeAsync()
        {
            // Must be assigned before anything resolves IEnvironmentConfig, because that factory
            // reads _server.Url.
            _server = await PlatformServerApp.StartAsync();
            var services = new ServiceCollection();
            _ioc = new SimpleIoc(services);
            var config = new BootstrapperConfig();
            config.SetServiceCollection(services);
            config.SetSimpleIoc(_ioc);

            // What the Android start registers before the app's bootstrapper runs.
            _ioc.Register<IEnvironmentConfig>(() => new Environment(_server.Url), Reuse.Singleton);
            _ioc.Register<INativeHttpClientHandlerFactory>(() => new Handlers(), Reuse.Singleton);
            _ioc.Register<ILoggerFactory>(() => NullLoggerFactory.Instance, Reuse.Singleton);
            // The lambdas take a provider, so the encryptor and version tracking are looked up
            // when secure storage is built, after the next two calls have registered them.
            services.RegisterDefaultSecureStorageDependencies(
                p => p.GetRequiredService<WelneRo.Framework.Encryption.IValueEncryptor>(),
                p => p.GetRequiredService<Xamarin.Essentials.Interfaces.IVersionTracking>());
            services.RegisterDefaultValueEncryptorDependencies();
            services.RegisterDefaultVersionTrackingDependencies();

            // Registers the app's own services into the same collection and container the
            // host-side registrations above went to.
            new ApplicationBootstrapper().Register(config);
        }

        public async Task DisposeAsync() => await _server.DisposeAsync();

        [Fact]
        public async Task SignUp_then_sign_in_stores_the_accounts_session()
        {
            // Sign-up alone must yield a session token; the session is then cleared, so the
            // sign-in below has to produce its own.
            await _ioc.Get<ISignUpService>().SignUpAsync(new SignUpParametersBase("bea@example.com", "Secret1!", new UserInfo("Bea", "Lind", null, true), null));
            Assert.NotNull((await _ioc.Get<ISessionInfoContainer>().GetSessionInfoAsync()).AuthToken);

            await _ioc.Get<ISessionInfoContainer>().ClearAsync();
            await _ioc.Get<ISignInCredentialsService>().SignInCredentialsAsync(new SignInCredentialsBase("bea@example.com", "Secret1!"));

            var session = await _ioc.Get<ISessionInfoContainer>().GetSessionInfoAsync();
            // IsGuest false shows that the credentials sign-in produced a member session, not a
            // guest one.
            Assert.False(session.IsGuest);
            Assert.NotNull(session.AuthToken);
        }

        [Fact]
        public async Task Basket_built_through_the_ordering_api_is_priced_by_the_backend()
        {
            await _ioc.Get<ISignUpService>().SignUpAsync(new SignUpParametersBase("cal@example.com", "Secret1!", new UserInfo("Cal", "Berg", null, true), null));
            // Built directly on the container's IPlatformClient, the same client the sign-up just
            // used.
            var ordering = new OrderingMobileApi(_ioc.Get<IPlatformClient>());

            var cart = await ordering.CreateCartMethodAsync(new CreateCartRequest { RestaurantId = 101 });
            // Each call returns the updated cart, and it is reassigned so later reads see the
            // server's latest totals.
            cart = await ordering.AddProductToCartAsync(cart.Id, new AddProductRequest(cart.Id, "2001", 2, null));
            // Captured before the coupon so the positive-subtotal check does not depend on the
            // discount.
            var subtotal = cart.Subtotal;
            cart = await ordering.CartApplyCouponAsync(cart.Id, new ApplyCartCoupon { Code = "TENOFF" });

            Assert.True(subtotal > 0);
            Assert.True(cart.Discount > 0);
            // The total must equal subtotal minus discount plus tax, fees and tip, to 2 decimal
            // places, with null TotalFees counted as 0; e.g. 20 − 2 + 1.5 + 0 + 0 gives 19.5.
            Assert.Equal(cart.Subtotal - cart.Discount + cart.SalesTax + (cart.TotalFees ?? 0) + cart.Tip, cart.Total, 2);
        }

        [Fact]
        public async Task Basket_product_keeps_its_special_instructions()
        {
            await _ioc.Get<ISignUpService>().SignUpAsync(new SignUpParametersBase("dee@example.com", "Secret1!", new UserInfo("Dee", "Holm", null, true), null));
            var ordering = new OrderingMobileApi(_ioc.Get<IPlatformClient>());

            var cart = await ordering.CreateCartMethodAsync(new CreateCartRequest { RestaurantId = 101 });
            cart = await ordering.AddProductToCartAsync(cart.Id, new AddProductRequest(cart.Id, "2001", 1, "No pickles"));

            // Assert.Single also fails if the line was split or duplicated, and the instructions
            // text must come back unchanged.
            Assert.Equal("No pickles", Assert.Single(cart.Products).SpecialInstructions);
        }
    }
}
