/*
 * Builds the push-notification services through their registration method, with every outside
 * dependency replaced by an in-memory fake. It then checks when a device token is sent and what
 * marking a tapped message read does. The platform client and the HTTP recorder log calls, and the
 * session fake lets the test set the current session and publish changes by hand. Build both
 * registers and starts the dependencies. The fakes live in test-class fields that the factories
 * return, and xUnit creates a new class instance per test, so each test sees only its own calls.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.DependencyInjection;
using WelneRo.Framework.ApiClient.Cheetah;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Framework.ApiClient.Platform.PushNotifications;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.PushNotifications;
using WelneRo.Framework.User.Session;
using Xamarin.Essentials.Implementation;
using Xamarin.Essentials.Interfaces;
using Xunit;
using CheetahClient = WelneRo.Framework.ApiClient.Cheetah.PushNotifications.PushNotificationsClient;

namespace WelneRo.Tests.Client
{
    public class PushNotificationsTests
    {
        /// <summary>
        /// Logs each call instead of contacting the platform and completes at once.
        /// </summary>
        private sealed class PlatformClient : IPushNotificationsClient
        {
            public List<IPushNotificationTokens> Tokens { get; } = new List<IPushNotificationTokens>();
            public List<IMarkNotificationsAsRead> Marks { get; } = new List<IMarkNotificationsAsRead>();

            public Task UpdatePushNotificationTokensAsync(IPushNotificationTokens tokens, CancellationToken cancellationToken = default)
            { Tokens.Add(tokens); return Task.CompletedTask; }

            public Task MarkNotificationsAsReadMethodAsync(IMarkNotificationsAsRead mark, CancellationToken cancellationToken = default)
            { Marks.Add(mark); return Task.CompletedTask; }
        }

        /// <summary>
        /// GetSessionAsync returns Current; Changes must be fired explicitly, because setting
        /// Current alone raises no event.
        /// </summary>
        private sealed class Sessions : ISessionService
        {
            public Session Current { get; set; }
            public Subject<Session> Changes { get; } = new Subject<Session>();
            public IObservable<Session> SessionChanged => Changes;
            public Task<Session> GetSessionAsync() => Task.FromResult(Current);
        }

        /// <summary>
        /// Dictionary-backed storage in which a missing key reads as null.
        /// </summary>
        private sealed class MemoryStorage : ISecureStorage
        {
            private readonly Dictionary<string, string> _values = new Dictionary<string, string>();
            public Task<string> GetAsync(string key) => Task.FromResult(_values.TryGetValue(key, out var v) ? v : null);
            public Task SetAsync(string key, string value) { _values[key] = value; return Task.CompletedTask; }
            public bool Remove(string key) => _values.Remove(key);
            public void RemoveAll() => _values.Clear();
        }

        /// <summary>
        /// Reports neither a first launch ever nor a first launch of this version.
        /// </summary>
        private sealed class SameVersion : IVersionTracking
        {
            public bool IsFirstLaunchEver => false;
            public bool IsFirstLaunchForCurrentVersion => false;
            public void Track() { }
        }

        /// <summary>
        /// Answers 200 OK to every request and keeps the request URIs, letting the read-message
        /// test count how many URLs were opened.
        /// </summary>
        private sealed class Recorder : HttpMessageHandler
        {
            public List<Uri> Requests { get; } = new List<Uri>();
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            { Requests.Add(request.RequestUri); return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK)); }
        }

        /// <summary>
        /// All three client kinds share one HttpClient over the given handler, so every request
        /// lands in the same recorder.
        /// </summary>
        private sealed class Clients : IHttpClientProvider
        {
            private readonly HttpClient _client;
            public Clients(HttpMessageHandler handler) { _client = new HttpClient(handler); }
            public HttpClient GetForPlatformHealth() => _client;
            public HttpClient GetForCheetah() => _client;
            public HttpClient GetForImages() => _client;
        }

        private readonly PlatformClient _platform = new PlatformClient();
        private readonly Sessions _sessions = new Sessions();
        private readonly Recorder _cheetah = new Recorder();

        private IServiceProvider Build()
        {
            var services = new ServiceCollection();
            // Factories for the platform client, the Cheetah client, sessions, storage and version
            // tracking, in that order; the platform client and sessions return the test's own
            // fields so the test can inspect and drive them after resolving the service.
            services.RegisterDefaultPushNotificationsDependencies(
                _ => _platform,
                _ => new CheetahClient(new Clients(_cheetah), new CompositeCheetahApiExceptionMapper(), new ConnectivityImplementation()),
                _ => _sessions,
                _ => new MemoryStorage(),
                _ => new SameVersion());
            var provider = services.GetServiceProvider();
            // The session-change test expects a token send triggered only by Changes.OnNext, with
            // no further call to the service, which relies on this start-up step having run.
            provider.StartDefaultPushNotificationsDependencies();
            return provider;
        }

        /// <summary>
        /// A signed-in, non-guest session whose user has the given id; a change of id is what
        /// counts as a new user in the token test.
        /// </summary>
        private static Session SignedIn(long id) => new Session(false, new SessionUser(id, null, "A", null, null));

        [Fact]
        public async Task TokenIsSentOncePerSignedInUserAndAgainWhenTheUserChanges()
        {
            var service = Build().GetRequiredService<IPushNotificationsService>();
            _sessions.Current = SignedIn(1);

            // The same token twice for the same user reaches the platform once.
            await service.UpdateNotificationTokenIfNeededAsync(PushNotificationToken.FromFirebaseCloudMessagingToken("t1"));
            await service.UpdateNotificationTokenIfNeededAsync(PushNotificationToken.FromFirebaseCloudMessagingToken("t1"));
            Assert.Single(_platform.Tokens);
            Assert.Equal("t1", _platform.Tokens[0].GcmToken);

            // Publishing a user with a different id makes the service send the token again by
            // itself: the count goes from 1 to 2 without another Update call.
            _sessions.Current = SignedIn(2);
            _sessions.Changes.OnNext(_sessions.Current);
            Assert.Equal(2, _platform.Tokens.Count);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task NoTokenIsSentWithoutASignedInUser(bool guest)
        {
            var service = Build().GetRequiredService<IPushNotificationsService>();
            // Both a guest session with no user and no session at all count as not signed in.
            _sessions.Current = guest ? new Session(true, null) : null;

            await service.UpdateNotificationTokenIfNeededAsync(PushNotificationToken.FromFirebaseCloudMessagingToken("t1"));

            Assert.Empty(_platform.Tokens);
        }

        [Theory]
        [InlineData("https://messages.example/open/7", 1)]
        [InlineData("", 0)]
        public async Task TappedMessageIsMarkedReadOnThePlatformAndItsOpenUrlFollowed(string url, int opens)
        {
            var service = Build().GetRequiredService<IPushNotificationsService>();

            await service.MarkNotificationMessageAsReadAsync(new PushNotificationMessage("n7", "t", "s", "b", 0, 1, url));

            Assert.Equal(new[] { "n7" }, _platform.Marks[0].UserNotificationIds);
            Assert.Equal("AppOpenViaPush", _platform.Marks[0].EventType);
            Assert.Equal(opens, _cheetah.Requests.Count);
        }
    }
}
