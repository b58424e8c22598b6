/*
 * Runs the Mitenex application bootstrapper's registrations for real against a platform server in
 * this process, then calls the resulting services directly without any UI. Through IAsyncLifetime,
 * each test gets a newly started server and a new container before it runs, and the server is
 * disposed after. The container is filled in a fixed order: the device's registrations first, then
 * ApplicationBootstrapper.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using WelneRo.Framework;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Client.Services;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignInCredentials;
using WelneRo.Framework.Core.Services.Authentication.SignInGuest;
using WelneRo.Framework.Core.Services.Authentication.SignUp;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.User.Session;
using WelneRo.Mitenex.Application.Bootstrappers;
using WelneRo.Stubs.PlatformServer;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    /// <summary>
    /// The app's services as its application bootstrapper joins them, against the backend stand-in
    /// started in this process; the test registers only the device's part (environment, HTTP
    /// handler, logging, secure storage) that the Android start would.
    /// </summary>
    public sealed class MitenexServicesTests : IAsyncLifetime
    {
        /// <summary>
        /// Set in InitializeAsync. xUnit creates a new instance per test, so neither field is
        /// shared between tests.
        /// </summary>
        private PlatformServer _server;
        private ISimpleIoc _ioc;

        /// <summary>
        /// Points the platform config at the server's URL with SSL pinning turned off. It reports a
        /// QA UI-test run with crash reporting and analytics disabled, and returns null for every
        /// other service's config.
        /// </summary>
        private sealed class Environment : IEnvironmentConfig
        {
            /// <summary>
            /// One empty chain is reused for both chain arguments of the pinning config.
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
        /// Every client kind gets a plain HttpClientHandler, so requests go straight to the
        /// server's URL.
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
            _server = await PlatformServerApp.StartAsync();
            var services = new ServiceCollection();
            _ioc = new SimpleIoc(services);
            // BootstrapperConfig hands the bootstrapper both the service collection and the
            // SimpleIoc. The SimpleIoc is built over that same collection.
            var config = new BootstrapperConfig();
            config.SetServiceCollection(services);
            config.SetSimpleIoc(_ioc);

            // Registered before the bootstrapper runs, matching the order of the Android start.
            _ioc.Register<IEnvironmentConfig>(() => new Environment(_server.Url), Reuse.Singleton);
            _ioc.Register<INativeHttpClientHandlerFactory>(() => new Handlers(), Reuse.Singleton);
            _ioc.Register<ILoggerFactory>(() => NullLoggerFactory.Instance, Reuse.Singleton);
            // Secure storage takes factories for the value encryptor and the version tracking,
            // which are registered on the next lines. This order works because a lambda resolves
            // its service only when it is called.
            services.RegisterDefaultSecureStorageDependencies(
                p => p.GetRequiredService<WelneRo.Framework.Encryption.IValueEncryptor>(),
                p => p.GetRequiredService<Xamarin.Essentials.Interfaces.IVersionTracking>());
            services.RegisterDefaultValueEncryptorDependencies();
            services.RegisterDefaultVersionTrackingDependencies();

            new ApplicationBootstrapper().Register(config);
        }

        /// <summary>
        /// Stops the server once the test has finished.
        /// </summary>
        public async Task DisposeAsync() => await _server.DisposeAsync();

        [Fact]
        public async Task SignUpThenSignInWithTheSameCredentialsOpensAUserSession()
        {
            // A new GUID-based address on every run keeps the sign-up from colliding with a user
            // already on the server.
            var email = Guid.NewGuid().ToString("N") + "@example.com";
            await _ioc.Get<ISignUpService>().SignUpAsync(new SignUpParametersBase(
                email, "Secret123!", new UserInfo("Ana", "Diaz", "5550100", true), new NotificationPreferencesInfo()));
            var sessions = _ioc.Get<ISessionInfoContainer>();
            // Clears any session that sign-up may have stored, so the session read below can only
            // come from the sign-in.
            await sessions.ClearAsync();

            await _ioc.Get<ISignInCredentialsService>().SignInCredentialsAsync(new SignInCredentialsBase(email, "Secret123!"));

            var session = await sessions.GetSessionInfoAsync();
            // A member session is not a guest session and must carry a non-empty auth token.
            Assert.False(session.IsGuest);
            Assert.False(string.IsNullOrEmpty(session.AuthToken));
        }

        [Fact]
        public async Task GuestBasketIsPricedFromTheLocationsMenu()
        {
            // Signs in as a guest first, so the menu and cart calls below run under a guest
            // session.
            await _ioc.Get<ISignInGuestService>().SignInGuestAsync();
            var client = _ioc.Get<IFrameworkClient>();

            var menu = await client.MenuService.GetMenuAsync(101, null);
            var cart = await client.OrderingService.CreateCartMethodAsync(
                new CreateCartRequest { RestaurantId = 101 });
            // Adds two of product "3001" to the cart. The returned cart replaces the local one, so
            // the assertions check the server's pricing.
            cart = await client.OrderingService.AddProductToCartAsync(cart.Id, new AddProductRequest(cart.Id, "3001", 2, null, "72"));

            Assert.NotEmpty(menu.Items);
            Assert.Single(cart.Products);
            Assert.Equal(10.0, cart.Subtotal);
        }
    }
}
