/*
 * Runs ZalnoRel's platform clients against a backend server started in this process. xUnit creates
 * a new class instance for each test, so every test gets its own server from InitializeAsync, and
 * DisposeAsync disposes it. Three tests resolve their clients from BuildContainer, which registers
 * the device-side services and an environment config pointing at that server, then lets
 * ApplicationBootstrapper add the rest. The featured-products test builds its client by hand so it
 * can plug in CancelFirstRequest and NoCache. The assertions check the stored session state,
 * returned data and the exceptions thrown.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using WelneRo.Framework;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Encryption;
using WelneRo.ZalnoRel.Application.Bootstrappers;
using WelneRo.ZalnoRel.Application.Domain.FeaturedProduct;
using WelneRo.ZalnoRel.Infrastructure.Cache;
using WelneRo.ZalnoRel.Infrastructure.Security;
using Xamarin.Essentials.Interfaces;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.User.Session;
using WelneRo.Stubs.PlatformServer;
using WelneRo.ZalnoRel.Application.HttpHandlers;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.Services.Loyalty;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models;
using Xunit;
using PlatformAuthenticationDelegatingHandler = WelneRo.ZalnoRel.Application.HttpHandlers.PlatformAuthenticationDelegatingHandler;

namespace WelneRo.Tests.ZalnoRel
{
    /// <summary>
    /// ZalnoRel's platform clients with the handler chains its application bootstrapper builds,
    /// against the backend stand-in started in this process.
    /// </summary>
    public sealed class PlatformCallsTests : IAsyncLifetime
    {
        /// <summary>
        /// This is null until InitializeAsync finishes. Env reads its Url only when a container
        /// first resolves the environment config, so containers must be built inside a test.
        /// </summary>
        private PlatformServer _server;

        public async Task InitializeAsync() => _server = await PlatformServerApp.StartAsync();

        public async Task DisposeAsync() => await _server.DisposeAsync();

        [Fact]
        public async Task Signed_in_call_with_an_expired_token_renews_the_session_first()
        {
            var url = new Uri(_server.Url);
            // The sign-up goes through a bare PlatformClient with a plain handler, outside any
            // container. It only creates the account and its tokens, and it leaves the container's
            // session store untouched.
            var signUp = await new PlatformClient(url, new HttpClientHandler()).UsersService
                .SignUpAsync(new SignUpParameters { Email = "eve@example.com", Password = "Secret1!", FirstName = "Eve" });
            var ioc = BuildContainer();
            var sessions = ioc.Get<ISessionInfoContainer>();
            // Storing real tokens with an expiry one minute in the past makes the saved session
            // look expired before the first call. The asserts below expect the profile to come
            // back anyway, and the stored session to hold a new token with a future expiry.
            await sessions.SetSessionInfoAsync(new SessionInfo
            {
                AuthToken = signUp.Token, RefreshToken = signUp.RefreshToken, TokenExpirationDate = DateTime.UtcNow.AddMinutes(-1)
            });
            var client = ioc.Get<IPlatformClient>();

            var profile = await client.ProfileService.GetProfileAsync();

            Assert.Equal("Eve", profile.FirstName);
            var renewed = await sessions.GetSessionInfoAsync();
            // Comparing with the sign-up token shows that the stored session was replaced, not
            // reused.
            Assert.NotEqual(signUp.Token, renewed.AuthToken);
            Assert.True(renewed.TokenExpirationDate > DateTime.UtcNow);
        }

        [Fact]
        public async Task Guest_points_are_estimated_with_a_service_account_token()
        {
            // No session is stored in this container, so the estimate relies only on the
            // service-account token fetched next.
            var service = BuildContainer().Get<IGuestEstimateLoyaltyPointsService>();

            var token = await service.GetServiceAccountToken();
            var points = await service.EstimateLoyaltyPointsForGuestAsync(12.5, 13.4, token);

            // The expected 125 is 12.5 × 10, so the test treats the first amount as the subtotal;
            // 13.4 plays no part in the expected count.
            Assert.Equal(125, points); // 10 points a dollar of subtotal, whole points only
        }

        [Fact]
        public async Task Featured_products_load_again_after_a_canceled_first_load()
        {
            using var cts = new CancellationTokenSource();
            // The handler gets the same source whose token is passed to the first load, so the
            // first request cancels the caller's own token in the middle of the load.
            var client = new PlatformClient(new Uri(_server.Url), new HttpClientHandler(), new CancelFirstRequest(cts));
            // NoCache reports every key as missing and expired. The second load therefore can't be
            // served from anything the first attempt stored, and it has to reach the server.
            var repository = new FeaturedProductsRepository(client, NullLoggerFactory.Instance, new NoCache());

            // ThrowsAnyAsync also accepts derived exceptions such as TaskCanceledException.
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => repository.GetItemsAsync(cts.Token));

            // This call passes no token. The source is already canceled, so CancelFirstRequest
            // forwards the request, and a non-empty list shows the repository can still load after
            // a canceled attempt.
            Assert.NotEmpty(await repository.GetItemsAsync());
        }

        [Fact]
        public async Task Loyalty_points_load_canceled_by_the_caller_ends_as_canceled()
        {
            using var cts = new CancellationTokenSource();
            // Canceling before the call means the load starts with a token that is already
            // canceled; the test expects that to surface as cancellation.
            cts.Cancel();

            var ioc = BuildContainer();
            // The two trailing nulls are passed as they are. The test expects cancellation to end
            // the load, not a different exception.
            var loyalty = new LoyaltyService(ioc.Get<IPlatformClient>(), ioc.Get<WelneRo.ZalnoRel.Application.Session.ISessionContainer>(), NullLoggerFactory.Instance, null, null);

            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => loyalty.LoadLoyaltyPointsAsync(cts.Token));
        }

        /// <summary>Cancels the caller's token on the first request, as leaving the screen would.</summary>
        private sealed class CancelFirstRequest : DelegatingHandler
        {
            /// <summary>
            /// This source is shared with the test. While it is uncanceled, the next request is
            /// treated as the first one; once it is canceled, every later request passes through.
            /// </summary>
            private readonly CancellationTokenSource _cts;

            public CancelFirstRequest(CancellationTokenSource cts) => _cts = cts;

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // Cancel-then-throw happens only once. The exception carries the source's token,
                // so the caller sees it as cancellation of its own token.
                if (!_cts.IsCancellationRequested)
                {
                    _cts.Cancel();
                    throw new OperationCanceledException(_cts.Token);
                }

                // Later requests go to the inner handler with the token of that later call.
                return base.SendAsync(request, cancellationToken);
            }
        }

        /// <summary>
        /// A cache that never holds anything: writes are dropped, reads return null and every key
        /// counts as expired.
        /// </summary>
        private sealed class NoCache : ICacheService
        {
            public Task AddAsync<T>(string key, T data, TimeSpan expirationTime, string etag = null) where T : class => Task.CompletedTask;
            public Task<T> GetAsync<T>(string key) where T : class => Task.FromResult<T>(null);
            public Task<T> GetEvenExpiredAsync<T>(string key) where T : class => Task.FromResult<T>(null);
            public Task<string> GetETagAsync(string key) => Task.FromResult<string>(null);
            public Task<bool> IsExpiredAsync(string key) => Task.FromResult(true);
            public Task RemoveAsync(string key) => Task.CompletedTask;
            public Task ClearAsync() => Task.CompletedTask;
        }

        /// <summary>
        /// The services as ApplicationBootstrapper joins them; the test registers only the device's
        /// part the Android start would.
        /// </summary>
        private ISimpleIoc BuildContainer()
        {
            // The same ServiceCollection backs the SimpleIoc and is handed to the config, so the
            // extension registrations below and the bootstrapper work on one collection. Each call
            // builds a new container, so no session or service state carries over between tests.
            var services = new ServiceCollection();
            var ioc = new SimpleIoc(services);
            var config = new BootstrapperConfig();
            config.SetServiceCollection(services);
            config.SetSimpleIoc(ioc);
            // The lambda reads _server when the config is first resolved, and Singleton keeps that
            // one Env for the container's lifetime.
            ioc.Register<IEnvironmentConfig>(() => new Env(_server.Url), Reuse.Singleton);
            ioc.Register<INativeHttpClientHandlerFactory>(() => new Handlers(), Reuse.Singleton);
            ioc.Register<ILoggerFactory>(() => NullLoggerFactory.Instance, Reuse.Singleton);
            services.RegisterDefaultSecureStorageDependencies(
                p => p.GetRequiredService<IValueEncryptor>(), p => p.GetRequiredService<IVersionTracking>());
            services.RegisterDefaultValueEncryptorDependencies();
            services.RegisterDefaultVersionTrackingDependencies();
            services.RegisterDefaultConnectivityDependencies();
            // Because this is a factory, IEncryptionKeyProvider is looked up when the service is
            // first built, not while the container is still being filled.
            ioc.Register<IEncryptionService>(() => new EncryptionService(ioc.Get<IEncryptionKeyProvider>()), Reuse.Singleton);
            // The bootstrapper runs last, after the test's own device-side registrations above.
            new ApplicationBootstrapper().Register(config);
            return ioc;
        }

        /// <summary>
        /// Returns a new plain HttpClientHandler for every client kind, so no platform-native
        /// handler is involved and each call gets its own instance.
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

        private sealed class Env : IEnvironmentConfig
        {
            public Env(string url)
            {
                // Only PlatformConfig carries real data: the server's URL, a fixed key, and
                // pinning settings built from a single three-name chain that is passed twice.
                var chain = new SslCertificateChain("leaf", "intermediate", "root");
                PlatformConfig = new PlatformConfig(url, "test-key", new SslPinningConfig(false, chain, chain));
            }

            public PlatformConfig PlatformConfig { get; }

            public CurrentEnvironment CurrentEnvironment => default;

            /// <summary>
            /// IsUiTest is true; crash reporting and analytics are off, and the remaining service
            /// configs are null.
            /// </summary>
            public bool IsUiTest => true;

            public bool EnableCrashReporting => false;

            public bool EnableAnalytics => false;

            public AppCenterConfig AppCenterConfig => null;

            public ApplicationInsightsConfig ApplicationInsightsConfig => null;

            public KochavaConfig KochavaConfig => null;

            public BritefenConfig BritefenConfig => null;
            public FreedomPayConfig FreedomPayConfig => null;

            public OloConfig OloConfig => null;

            public string CustomerSatisfactionSurveyUrl => null;


            public RecaptchaConfig RecaptchaConfig => null;


            public GatewayMerchantConfig GatewayMerchantConfig => null;
        }
    }
}
