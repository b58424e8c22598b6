using System;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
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
        private PlatformServer _server;

        public async Task InitializeAsync() => _server = await PlatformServerApp.StartAsync();

        public async Task DisposeAsync() => await _server.DisposeAsync();

        [Fact]
        public async Task Signed_in_call_with_an_expired_token_renews_the_session_first()
        {
            var url = new Uri(_server.Url);
            var signUp = await new PlatformClient(url, new HttpClientHandler()).UsersService
                .SignUpAsync(new SignUpParameters { Email = "eve@example.com", Password = "Secret1!", FirstName = "Eve" });
            var sessions = new Sessions(new SessionInfo
            {
                AuthToken = signUp.Token, RefreshToken = signUp.RefreshToken, TokenExpirationDate = DateTime.UtcNow.AddMinutes(-1)
            });

            // As ApplicationBootstrapper.SetupPlatformClient joins them.
            var env = new Env(_server.Url);
            var refreshClient = ClientBuilder.Create(url, new HttpClientHandler(),
                new PlatformUserRefreshAccessTokenDelegatingHandler(sessions, new PlatformAuthenticationDelegatingHandler(env)));
            var strategy = new PlatformUserRefreshAccessTokenStrategy(
                new PlatformUserRefreshAccessTokenInvoker(refreshClient), sessions, NullLoggerFactory.Instance);
            var client = ClientBuilder.Create(url, TimeSpan.FromSeconds(30), new HttpClientHandler(),
                new TelemetryDelegatingHandler(new PlatformUserAuthenticationDelegatingHandler(sessions, strategy, new PlatformAuthenticationDelegatingHandler(env))));

            var profile = await client.ProfileService.GetProfileAsync();

            Assert.Equal("Eve", profile.FirstName);
            var renewed = await sessions.GetSessionInfoAsync();
            Assert.NotEqual(signUp.Token, renewed.AuthToken);
            Assert.True(renewed.TokenExpirationDate > DateTime.UtcNow);
        }

        [Fact]
        public async Task Guest_points_are_estimated_with_a_service_account_token()
        {
            var service = new GuestEstimateLoyaltyPointsService(new PlatformClient(new Uri(_server.Url), new HttpClientHandler()), NullLoggerFactory.Instance);

            var token = await service.GetServiceAccountToken();
            var points = await service.EstimateLoyaltyPointsForGuestAsync(12.5, 13.4, token);

            Assert.Equal(125, points); // 10 points a dollar of subtotal, whole points only
        }

        private sealed class Sessions : ISessionInfoContainer
        {
            private SessionInfo _session;

            public Sessions(SessionInfo session) => _session = session;

            public IObservable<SessionInfo> SessionInfoChanged => throw new NotSupportedException();

            public Task<SessionInfo> GetSessionInfoAsync() => Task.FromResult(_session);

            public Task SetSessionInfoAsync(SessionInfo sessionInfo)
            {
                _session = sessionInfo;
                return Task.CompletedTask;
            }

            public Task ClearAsync() => SetSessionInfoAsync(null);
        }

        private sealed class Env : IEnvironmentConfig
        {
            public Env(string url)
            {
                var chain = new SslCertificateChain("leaf", "intermediate", "root");
                PlatformConfig = new PlatformConfig(url, "test-key", new SslPinningConfig(false, chain, chain));
            }

            public PlatformConfig PlatformConfig { get; }

            public CurrentEnvironment CurrentEnvironment => default;

            public bool IsUiTest => true;

            public bool EnableCrashReporting => false;

            public bool EnableAnalytics => false;

            public AppCenterConfig AppCenterConfig => null;

            public ApplicationInsightsConfig ApplicationInsightsConfig => null;

            public KochavaConfig KochavaConfig => null;

            public BritefenConfig BritefenConfig => null;

            public OloConfig OloConfig => null;

            public string CustomerSatisfactionSurveyUrl => null;
        }
    }
}
