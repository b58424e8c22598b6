using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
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
    /// The backend stand-in started in this process on a free loopback port, driven through the
    /// brands' generated platform clients (ZalnoRel) or the routes of their clients (BrilaRex,
    /// Mitenex, whose clients do not compile yet) and the ordering API.
    /// </summary>
    public sealed class PlatformServerTests : IAsyncLifetime
    {
        private PlatformServer _server;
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

        private (PlatformClient Client, TokenHandler Auth) ZalnoRel()
        {
            var auth = new TokenHandler();
            return (new PlatformClient(new Uri(_server.Url), new HttpClientHandler(), auth), auth);
        }

        private async Task<(int Status, JsonNode Body)> Send(string method, string path, string token, object body = null)
        {
            var request = new HttpRequestMessage(new HttpMethod(method), _server.Url + path);
            if (token != null)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
            if (body != null)
            {
                request.Content = new StringContent(System.Text.Json.JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
            }
            var response = await _http.SendAsync(request);
            var text = await response.Content.ReadAsStringAsync();
            return ((int)response.StatusCode, JsonNode.Parse(text));
        }

        private Task<(int Status, JsonNode Body)> Submit(string cartId, string token) =>
            Send("POST", "v1.1/baskets/" + cartId + "/submit", token, new { billingmethod = "creditcard", usertype = "user", cardnumber = "4111111111111111", saveonfile = "true" });

        [Fact]
        public async Task ZalnoRel_SignUpSignInMenuBasketOrder_ShowsOrderAndPoints()
        {
            var (client, auth) = ZalnoRel();
            await client.UsersService.SignUpAsync(new SignUpParameters { Email = "ann@example.com", Password = "Secret1!", FirstName = "Ann" });
            var signIn = await client.UsersService.SignInAsync(new SignInParameters { Email = "ann@example.com", Password = "Secret1!" });
            auth.Token = signIn.Token;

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

            _server.Billing.AcceptCards = true;
            var (status, _) = await Submit(cart.Id, signIn.Token);
            Assert.Equal(200, status);

            var order = Assert.Single(await client.OrdersService.GetUserRecentOrdersAsync());
            Assert.Equal(23.18, order.Total);
            Assert.Equal(210, (await client.ProfileService.GetLoyaltyBalanceAsync()).AccountBalance.LoyaltyPoints);
        }

        [Theory]
        [InlineData("brilarex/mobile/api/v1/", "auth/CompleteSignUp", "auth/SignIn", "menu/GetMenu/101", "cart/CartApplyCoupon/", "rewards/GetLoyaltyBalance", 2001)]
        [InlineData("mitenex/mobile/api/v1/", "users/SignUp", "users/SignIn", "menu/GetLocationMenu/101", "cart/CartApplyCoupon/", "loyalty/GetLoyaltyBalance", 3001)]
        public async Task MobileApiBrand_SignUpSignInMenuBasketOrder_ShowsOrderAndPoints(
            string api, string signUp, string signIn, string menuPath, string couponPath, string balancePath, long productId)
        {
            await Send("POST", api + signUp, null, new { email = "bo@example.com", password = "pw" });
            var token = (string)(await Send("POST", api + signIn, null, new { email = "bo@example.com", password = "pw" })).Body["token"];
            var menu = (await Send("GET", api + menuPath, token)).Body;
            Assert.Contains(menu["items"].AsArray().SelectMany(c => c["items"].AsArray()), p => (string)p["id"] == productId.ToString());

            var cartId = (string)(await Send("POST", api + "cart/CreateCart", token, new { restaurantId = 101, locationId = 101 })).Body["id"];
            await Send("POST", api + "cart/AddProductToCart/" + cartId, token, new { productId = productId.ToString(), quantity = 1 });
            var cart = (await Send("POST", api + couponPath + cartId, token, new { code = "TENOFF" })).Body;
            var total = (double)cart["total"];
            Assert.True((double)cart["discount"] > 0);

            _server.Billing.AcceptCards = true;
            Assert.Equal(200, (await Submit(cartId, token)).Status);

            var order = Assert.Single((await Send("GET", api + "orders/GetUserRecentOrders", token)).Body.AsArray());
            Assert.Equal(total, (double)order["total"]);
            Assert.True((double)(await Send("GET", api + balancePath, token)).Body["accountBalance"]["unbankedPoints"] > 0);
        }

        [Fact]
        public async Task WrongPassword_AnswersTheUnauthorizedBadRequestTheAppMaps()
        {
            var (client, _) = ZalnoRel();
            await client.UsersService.SignUpAsync(new SignUpParameters { Email = "cy@example.com", Password = "right" });

            var error = await Assert.ThrowsAsync<HttpOperationException>(() =>
                client.UsersService.SignInAsync(new SignInParameters { Email = "cy@example.com", Password = "wrong" }));

            var body = JsonNode.Parse(error.Response.Content);
            Assert.Equal(("400", "Unauthorized"), ((string)body["code"], (string)body["message"]));
        }

        [Theory]
        [InlineData(101, "NOPE", "400.5")]  // invalid promo code
        [InlineData(103, null, "400.12")]   // closed store
        [InlineData(999, null, "404")]      // unknown location
        public async Task WrongBasketInput_AnswersTheErrorCodeTheAppMaps(long restaurantId, string coupon, string code)
        {
            var (client, _) = ZalnoRel();

            var error = await Assert.ThrowsAsync<HttpOperationException>(async () =>
            {
                var cart = await client.OrdersService.CreateCartMethodAsync(new CreateCart { RestaurantId = restaurantId });
                await client.OrdersService.ApplyCouponMethodAsync(cart.Id, new ApplyCoupon { CouponCode = coupon });
            });

            Assert.Equal(code, (string)JsonNode.Parse(error.Response.Content)["code"]);
        }

        [Fact]
        public async Task CardPayment_IsDeclinedUnlessTheTestAccepts_AndLeavesNoOrder()
        {
            var (client, auth) = ZalnoRel();
            auth.Token = (await client.UsersService.SignUpAsync(new SignUpParameters { Email = "di@example.com", Password = "pw" })).Token;
            var cart = await client.OrdersService.CreateCartMethodAsync(new CreateCart { RestaurantId = 101 });
            await client.OrdersService.AddProductToCartAsync(cart.Id, new AddUpdateProduct { ProductId = 1002, Quantity = 1 });

            var (status, body) = await Submit(cart.Id, auth.Token);

            Assert.Equal((400, "The card was declined."), (status, (string)body["message"]));
            Assert.Empty(await client.OrdersService.GetUserRecentOrdersAsync());
            Assert.Equal(0, (await client.ProfileService.GetLoyaltyBalanceAsync()).AccountBalance.LoyaltyPoints);
        }
    }
}
