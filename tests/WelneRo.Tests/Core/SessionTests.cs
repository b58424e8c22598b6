/*
 * Covers building a session from stored session info plus the cached profile, and the handler
 * chain that attaches the bearer token and retries once after a refresh. The fakes keep state in
 * memory. The session container raises SessionInfoChanged on every set, and the refresh strategy
 * writes a new token into that same container on success. The server accepts only one token.
 * AuthenticationHandler is outermost and wraps TokenRefreshHandler, which wraps the server.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.HttpHandlers.UserAuthentication;
using WelneRo.Framework.User;
using WelneRo.Framework.User.Profile;
using WelneRo.Framework.User.Session;
using Xunit;

namespace WelneRo.Tests.Core
{
    public class SessionTests
    {
        [Fact]
        public async Task SignedInSessionWithoutStoredUserTakesTheCachedProfile()
        {
            // Signed in with an auth token but no user in the session info, so the user has to
            // come from the profile container.
            var sessions = new FakeSessionInfoContainer(new SessionInfo { IsGuest = false, AuthToken = "a" });
            var profile = new UserShortProfile { Id = 42, FirstName = "Ann", Referral = new Referral("R1", "https://r/1") };
            var service = new SessionService(sessions, new FakeProfileContainer(profile));

            var session = await service.GetSessionAsync();

            Assert.False(session.IsGuest);
            // Id and referral code both come from the cached profile.
            Assert.Equal(42, session.User.Id);
            Assert.Equal("R1", session.User.Referral.Code);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task GuestOrMissingSessionHasNoUser(bool guest)
        {
            // Guest session info should yield a session with no user; no session info at all
            // should yield no session.
            var sessions = new FakeSessionInfoContainer(guest ? new SessionInfo { IsGuest = true } : null);
            var service = new SessionService(sessions, new FakeProfileContainer(new UserShortProfile { Id = 1 }));

            var session = await service.GetSessionAsync();

            Assert.Equal(guest, session != null);
            Assert.Null(session?.User);
        }

        [Fact]
        public async Task UnauthorizedRequestIsSentAgainWithTheRefreshedToken()
        {
            var sessions = new FakeSessionInfoContainer(new SessionInfo { AuthToken = "old", RefreshToken = "r" });
            var strategy = new FakeRefreshStrategy(sessions, succeeds: true);
            var server = new TokenCheckingServer("new");
            // The outer handler adds the stored token and the refresh handler sees the 401 from
            // the server and retries.
            var client = new HttpClient(new AuthenticationHandler(sessions) { InnerHandler = new TokenRefreshHandler(sessions, strategy) { InnerHandler = server } });

            var response = await client.GetAsync("https://platform.example/profile");

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // The first attempt carries old and is refused; after the refresh stores new, the
            // retry carries new and succeeds.
            Assert.Equal(new[] { "Bearer old", "Bearer new" }, server.SeenTokens);
        }

        [Fact]
        public async Task FailedRefreshPassesTheUnauthorizedAnswerOn()
        {
            var sessions = new FakeSessionInfoContainer(new SessionInfo { AuthToken = "old", RefreshToken = "r" });
            var server = new TokenCheckingServer("new");
            var client = new HttpClient(new AuthenticationHandler(sessions) { InnerHandler = new TokenRefreshHandler(sessions, new FakeRefreshStrategy(sessions, succeeds: false)) { InnerHandler = server } });

            var response = await client.GetAsync("https://platform.example/profile");

            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
            // Only the first attempt reaches the server, and its 401 is returned unchanged.
            Assert.Single(server.SeenTokens);
        }

        private sealed class FakeSessionInfoContainer : ISessionInfoContainer
        {
            private readonly Subject<SessionInfo> _changed = new Subject<SessionInfo>();
            private SessionInfo _sessionInfo;

            public FakeSessionInfoContainer(SessionInfo sessionInfo)
            {
                _sessionInfo = sessionInfo;
            }

            /// <summary>
            /// Fires on every SetSessionInfoAsync, including the null written by ClearAsync.
            /// </summary>
            public IObservable<SessionInfo> SessionInfoChanged => _changed.AsObservable();

            public Task<SessionInfo> GetSessionInfoAsync() => Task.FromResult(_sessionInfo);

            public Task SetSessionInfoAsync(SessionInfo sessionInfo)
            {
                _sessionInfo = sessionInfo;
                _changed.OnNext(sessionInfo);
                return Task.CompletedTask;
            }

            public Task ClearAsync() => SetSessionInfoAsync(null);
        }

        private sealed class FakeProfileContainer : IUserShortProfileContainer
        {
            private UserShortProfile _profile;

            public FakeProfileContainer(UserShortProfile profile)
            {
                _profile = profile;
            }

            public Task<UserShortProfile> GetUserProfileAsync() => Task.FromResult(_profile);

            public Task SetUserProfileAsync(UserShortProfile userProfile)
            {
                _profile = userProfile;
                return Task.CompletedTask;
            }
        }

        private sealed class FakeRefreshStrategy : ITokenRefreshStrategy
        {
            private readonly ISessionInfoContainer _sessions;
            private readonly bool _succeeds;

            public FakeRefreshStrategy(ISessionInfoContainer sessions, bool succeeds)
            {
                _sessions = sessions;
                _succeeds = succeeds;
            }

            /// <summary>
            /// On success it stores a session with auth token new in the shared container, which
            /// the retried request must read back; it never touches the request itself.
            /// </summary>
            public async Task<bool> TryRefreshSessionAsync(SessionInfo session)
            {
                if (_succeeds)
                {
                    await _sessions.SetSessionInfoAsync(new SessionInfo { AuthToken = "new", RefreshToken = "r2" });
                }

                return _succeeds;
            }
        }

        private sealed class TokenCheckingServer : HttpMessageHandler
        {
            private readonly string _validToken;

            public TokenCheckingServer(string validToken)
            {
                _validToken = validToken;
            }

            public System.Collections.Generic.List<string> SeenTokens { get; } = new System.Collections.Generic.List<string>();

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                var token = request.Headers.Authorization?.ToString();
                SeenTokens.Add(token);
                // Anything but Bearer followed by the valid token, including a missing header,
                // gets 401.
                return Task.FromResult(new HttpResponseMessage(token == "Bearer " + _validToken ? HttpStatusCode.OK : HttpStatusCode.Unauthorized));
            }
        }
    }
}
