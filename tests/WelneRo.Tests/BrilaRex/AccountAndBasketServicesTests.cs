using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using WelneRo.BrilaRex.Application.Services.Authentication;
using WelneRo.BrilaRex.Application.Services.Authentication.SignInCredentials;
using WelneRo.BrilaRex.Platform.Client.Services;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignInCredentials;
using WelneRo.Framework.Core.Services.Authentication.SignUp;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.Core.Session;
using WelneRo.Framework.Infrastructure.DeviceInfo;
using WelneRo.Stubs.PlatformServer;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    /// <summary>
    /// BrilaRex's account and ordering services over its platform client, against the backend
    /// stand-in started in this process: the session they store is the one the client then sends.
    /// </summary>
    public sealed class AccountAndBasketServicesTests : IAsyncLifetime
    {
        private PlatformServer _server;
        private SessionInfoContainer _sessions;
        private IPlatformClient _client;
        private SignUpService _signUp;
        private SignInCredentialsService _signIn;

        public async Task InitializeAsync()
        {
            _server = await PlatformServerApp.StartAsync();
            _sessions = new SessionInfoContainer(new MemoryUserContext());
            _client = ClientBuilder.Create(new Uri(_server.Url), new HttpClientHandler(), new SessionTokenHandler(_sessions));

            var loggers = NullLoggerFactory.Instance;
            var authentication = new WelneRo.BrilaRex.Application.Services.Authentication.AuthenticationService(loggers, _sessions, new MemoryUserContext(), _client);
            var connectivity = new Online();
            var device = new FixedDevice();
            var context = new ApplicationContextService(new Xamarin.Essentials.Implementation.PreferencesImplementation());
            _signUp = new SignUpService(authentication, connectivity, _sessions, context, _client, loggers, new ErrorResponseHandler(), device);
            _signIn = new SignInCredentialsService(authentication, context, connectivity, _sessions, _client, device, new ErrorResponseHandler(), loggers);
        }

        public async Task DisposeAsync() => await _server.DisposeAsync();

        [Fact]
        public async Task SignUp_then_sign_in_stores_the_accounts_session()
        {
            await _signUp.SignUpAsync(new SignUpParametersBase("bea@example.com", "Secret1!", new UserInfo("Bea", "Lind", null, true), null));
            Assert.NotNull((await _sessions.GetSessionInfoAsync()).AuthToken);

            await _sessions.ClearAsync();
            await _signIn.SignInCredentialsAsync(new SignInCredentialsBase("bea@example.com", "Secret1!"));

            var session = await _sessions.GetSessionInfoAsync();
            Assert.False(session.IsGuest);
            Assert.NotNull(session.AuthToken);
        }

        [Fact]
        public async Task Basket_built_through_the_ordering_api_is_priced_by_the_backend()
        {
            await _signUp.SignUpAsync(new SignUpParametersBase("cal@example.com", "Secret1!", new UserInfo("Cal", "Berg", null, true), null));
            var ordering = new OrderingMobileApi(_client);

            var cart = await ordering.CreateCartMethodAsync(new CreateCartRequest { RestaurantId = 101 });
            cart = await ordering.AddProductToCartAsync(cart.Id, new AddProductRequest(cart.Id, "2001", 2, null));
            var subtotal = cart.Subtotal;
            cart = await ordering.CartApplyCouponAsync(cart.Id, new ApplyCartCoupon { Code = "TENOFF" });

            Assert.True(subtotal > 0);
            Assert.True(cart.Discount > 0);
            Assert.Equal(cart.Subtotal - cart.Discount + cart.SalesTax + (cart.TotalFees ?? 0) + cart.Tip, cart.Total, 2);
        }

        /// <summary>Sends the stored session's token, as the app's authentication handler does.</summary>
        private sealed class SessionTokenHandler : DelegatingHandler
        {
            private readonly SessionInfoContainer _sessions;

            public SessionTokenHandler(SessionInfoContainer sessions) => _sessions = sessions;

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                var token = (await _sessions.GetSessionInfoAsync())?.AuthToken;
                if (token != null)
                {
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                }
                return await base.SendAsync(request, cancellationToken);
            }
        }

        private sealed class MemoryUserContext : IUserContextContainer
        {
            private readonly Dictionary<string, object> _data = new Dictionary<string, object>();

            public IObservable<Unit> ContextChanged => Observable.Never<Unit>();

            public Task<T> GetDataAsync<T>(string key) where T : class => Task.FromResult(_data.TryGetValue(key, out var value) ? (T)value : null);

            public Task SetDataAsync<T>(string key, T data) where T : class
            {
                _data[key] = data;
                return Task.CompletedTask;
            }

            public Task RemoveAsync(string key) => Task.FromResult(_data.Remove(key));

            public Task ClearAsync()
            {
                _data.Clear();
                return Task.CompletedTask;
            }
        }

        private sealed class Online : IConnectivityService
        {
            public bool IsConnected => true;

            public void CheckConnection()
            {
            }
        }

        private sealed class FixedDevice : IDeviceInfoService
        {
            public Task<string> GetDeviceGuidAsync() => Task.FromResult("device-1");
        }
    }
}
