/*
 * Each test starts a fresh platform server and drives it through the generated PlatformClient,
 * covering sign-up, sign-in, menu, cart, coupon, submission, recent orders and loyalty balance.
 * xUnit creates a new instance of the class per test, so InitializeAsync starts a new server every
 * time and DisposeAsync shuts it down. Client calls carry the bearer token through TokenHandler.
 * Basket submission goes through the plain HttpClient in Send, which attaches the token itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models;
using Xunit;

namespace WelneRo.Tests.Server
{
    /// <summary>
    /// The backend stand-in started in this process on a free loopback port, driven through
    /// ZalnoRel's generated platform client and the ordering API.
    /// </summary>
    public sealed class PlatformServerTests : IAsyncLifetime
    {
        /// <summary>
        /// Null until xUnit calls InitializeAsync, so anything that reads _server.Url must run
        /// inside a test.
        /// </summary>
        private PlatformServer _server;
        /// <summary>
        /// Used only by Send for raw requests; it does not pass through TokenHandler.
        /// </summary>
        private readonly HttpClient _http = new HttpClient();

        public async Task InitializeAsync() => _server = await PlatformServerApp.StartAsync();

        public async Task DisposeAsync()
        {
            _http.Dispose();
            await _server.DisposeAsync();
        }

        /// <summary>Sends the signed-in user's token, as the app's authentication handler does.</summary>
        private sealed class TokenHandler : DelegatingHandler
        {
            /// <summary>
            /// Left null until sign-in succeeds, so sign-up and sign-in go out without an
            /// Authorization header. Setting it later affects every following request of the same
            /// client.
            /// </summary>
            public string Token;

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                if (Token != null)
                {
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Token);
                }
                return base.SendAsync(request, cancellationToken);
            }
        }

        /// <summary>
        /// Returns the handler together with the client, so the test can put the token onto this
        /// same client's pipeline after signing in.
        /// </summary>
        private (PlatformClient Client, TokenHandler Auth) ZalnoRel()
        {
            var auth = new TokenHandler();
            return (new PlatformClient(new Uri(_server.Url), new HttpClientHandler(), auth), auth);
        }

        /// <summary>
        /// The path is appended to the server URL without a leading slash, so this relies on Url
        /// ending in one. JsonNode.Parse throws on an empty or non-JSON body, so every endpoint
        /// called here must answer with JSON.
        /// </summary>
        private async Task<(int Status, JsonNode Body)> Send(string method, string path, string token, object body = null)
        {
            var request = new HttpRequestMessage(new HttpMethod(method), _server.Url + path);
            if (token != null)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
            if (body != null)
            {
                // Default System.Text.Json options keep anonymous property names exactly as
                // written, so the lowercase keys reach the server unchanged.
                request.Content = new StringContent(System.Text.Json.JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
            }
            var response = await _http.SendAsync(request);
            var text = await response.Content.ReadAsStringAsync();
            return ((int)response.StatusCode, JsonNode.Parse(text));
        }

        /// <summary>
        /// Every value in the payload is a string, including saveonfile.
        /// </summary>
        private Task<(int Status, JsonNode Body)> Submit(string cartId, string token) =>
            Send("POST", "v1.1/baskets/" + cartId + "/submit", token, new { billingmethod = "creditcard", usertype = "user", cardnumber = "4111111111111111", saveonfile = "true" });

        [Fact]
        public async Task ZalnoRel_SignUpSignInMenuBasketOrder_ShowsOrderAndPoints()
        {
            var (client, auth) = ZalnoRel();
            await client.UsersService.SignUpAsync(new SignUpParameters { Email = "ann@example.com", Password = "Secret1!", FirstName = "Ann" });
            var signIn = await client.UsersService.SignInAsync(new SignInParameters { Email = "ann@example.com", Password = "Secret1!" });
            auth.Token = signIn.Token;

            // The product must have at least two sizes, because Sizes[1] is read below. It must
            // also have one or more addition groups.
            var menu = await client.MenuService.MenuAsync(101);
            var bowl = menu.SelectMany(c => c.Items).First(p => p.Sizes.Count > 1 && p.Additions.Count > 0);
            var cart = await client.OrdersService.CreateCartMethodAsync(new CreateCart { RestaurantId = 101 });
            cart = await client.OrdersService.AddProductToCartAsync(cart.Id, new AddUpdateProduct
            {
                ProductId = bowl.Id, Quantity = 2, Size = bowl.Sizes[1].Id,
                Additions = new List<OptionBase> { new OptionBase { OptionId = bowl.Additions[0].Items[0].Id, Quantity = 1 } },
            });
            cart = await client.OrdersService.ApplyCouponMethodAsync(cart.Id, new ApplyCoupon { CouponCode = "SAVE5" });

            // (11.5 + 1.5) x 2 = 26, less 5 off, 8% tax on 21, 0.5 service fee.
            Assert.Equal((26.0, 5.0, 1.68, 23.18), (cart.Subtotal, cart.Discount, cart.SalesTax, cart.Total));

            // Card acceptance is switched on only just before submission; nothing before this
            // point depends on billing.
            _server.Billing.AcceptCards = true;
            // The body is discarded; only the status code is checked.
            var (status, _) = await Submit(cart.Id, signIn.Token);
            Assert.Equal(200, status);

            // Assert.Single also proves that the submission produced exactly one recent order for
            // this user.
            var order = Assert.Single(await client.OrdersService.GetUserRecentOrdersAsync());
            Assert.Equal(23.18, order.Total);
            Assert.Equal(210, (await client.ProfileService.GetLoyaltyBalanceAsync()).AccountBalance.LoyaltyPoints);
        }
    }
}
