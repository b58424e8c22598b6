using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using Xunit;

namespace WelneRo.Tests.Server
{
    /// <summary>The backend stand-in's answers to what the apps' clients and screens read: settings, errors, seed data.</summary>
    public sealed class BackendAnswersTests
    {
        private const string Mitenex = "mitenex/mobile/api/v1/", BrilaRex = "brilarex/mobile/api/v1/", ZalnoRel = "zalnorel/";

        private static async Task<(int Status, JsonNode Body)> Send(PlatformServer server, string method, string path, object body = null, string token = null, string version = null)
        {
            using var http = new HttpClient();
            var request = new HttpRequestMessage(new HttpMethod(method), server.Url + path);
            if (token != null) request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            if (version != null) request.Headers.Add("X-FOCUS-APP-V", version);
            if (body != null) request.Content = new StringContent(System.Text.Json.JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
            var response = await http.SendAsync(request);
            var text = await response.Content.ReadAsStringAsync();
            return ((int)response.StatusCode, string.IsNullOrEmpty(text) ? null : JsonNode.Parse(text));
        }

        private static async Task<string> SignIn(PlatformServer server, string api, string email) =>
            (string)(await Send(server, "POST", api + (api == BrilaRex ? "auth/SignIn" : api == Mitenex ? "users/SignIn" : "users/api/v1/users/SignIn"),
                new { email, password = "Member123!" })).Body["token"];

        [Fact]
        public async Task Maintenance_and_minimum_version_settings_answer_503_and_426()
        {
            await using (var down = await PlatformServerApp.StartAsync(settings: new[] { "--WELNERO_MAINTENANCE", "true" }))
                Assert.Equal(503, (await Send(down, "GET", Mitenex + "health/GetHealthStatus")).Status);

            await using var server = await PlatformServerApp.StartAsync(settings: new[] { "--WELNERO_MIN_APP_VERSION", "2" });
            Assert.Equal(426, (await Send(server, "GET", Mitenex + "menu/GetLocationMenu/101", version: "1")).Status);
            Assert.Equal(426, (await Send(server, "GET", Mitenex + "menu/GetLocationMenu/101")).Status);
            Assert.Equal(200, (await Send(server, "GET", Mitenex + "menu/GetLocationMenu/101", version: "2.1")).Status);
            Assert.Equal(200, (await Send(server, "GET", Mitenex + "health/GetHealthStatus", version: "1")).Status);
        }

        [Theory]
        [InlineData(ZalnoRel + "users/api/v1/users/SignIn", 400, "400")]
        [InlineData(Mitenex + "users/SignIn", 422, "422")]
        public async Task Wrong_password_answers_what_each_sign_in_maps_to_invalid_credentials(string path, int status, string code)
        {
            await using var server = await PlatformServerApp.StartAsync();
            var (answer, body) = await Send(server, "POST", path, new { email = path.StartsWith("z") ? "member@zalnorel.test" : "member@mitenex.test", password = "nope" });
            Assert.Equal((status, code), (answer, (string)body["code"]));
        }

        [Fact]
        public async Task BrilaRex_sign_up_keeps_the_email_choice_sent_in_notification_preferences()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var auth = (await Send(server, "POST", BrilaRex + "auth/SignUp", new { email = "ed@example.com", password = "pw", notificationPreferences = new { emailNotificationEnabled = true } })).Body;
            Assert.True((bool)auth["user"]["notificationPreferences"]["emailNotificationEnabled"]);
        }

        [Fact]
        public async Task Member_redeems_a_reward_as_redeemable_and_the_rate_is_the_data_points_per_dollar()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var token = await SignIn(server, BrilaRex, "member@brilarex.test");
            var redemption = (await Send(server, "POST", BrilaRex + "rewards/CreateRedemptionByRewardId", new { rewardId = 3 }, token)).Body;
            var balance = (await Send(server, "GET", BrilaRex + "rewards/GetLoyaltyBalance", null, token)).Body["accountBalance"];
            Assert.Equal(("redeemable", 10.0, 50.0), ((string)redemption["redemptionStatus"], (double)balance["pointsToCurrencyExchangeRate"], (double)balance["loyaltyPoints"]));
        }

        [Fact]
        public async Task Migration_code_is_verified_only_once_sent_and_another_is_refused_as_the_app_maps()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var token = await SignIn(server, ZalnoRel, "migrate@zalnorel.test");
            const string profiles = ZalnoRel + "profiles/api/v1/profiles/";
            var unsent = await Send(server, "POST", profiles + "VerifyMigrationToken/482913", null, token);
            await Send(server, "POST", profiles + "SendMigrationToken", null, token);
            var (wrong, body) = await Send(server, "POST", profiles + "VerifyMigrationToken/000000", null, token);
            var right = await Send(server, "POST", profiles + "VerifyMigrationToken/482913", null, token);
            Assert.Equal((422, 422, "The code is not valid.", 200), (unsent.Status, wrong, (string)body["errors"]["base"], right.Status));
        }

        [Fact]
        public async Task Mitenex_banks_each_full_threshold_of_points_into_dollars_and_a_banked_redemption_takes_its_dollars()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var token = await SignIn(server, Mitenex, "member@mitenex.test");
            async Task<(double, double)> Balance()
            {
                var balance = (await Send(server, "GET", Mitenex + "loyalty/GetLoyaltyBalance", null, token)).Body["accountBalance"];
                return ((double)balance["bankedCurrency"], (double)balance["unbankedPoints"]);
            }
            var before = await Balance();
            await Send(server, "POST", Mitenex + "loyalty/CreateRedemptionByBankedCurrency", new { bankedCurrency = 5.0 }, token);
            Assert.Equal(((40.0, 50.0), (35.0, 50.0)), (before, await Balance()));
        }

        [Fact]
        public async Task Location_distances_are_in_the_unit_mode_asked()
        {
            await using var server = await PlatformServerApp.StartAsync();
            async Task<double> LakeView(string unit) => (double)(await Send(server, "GET",
                ZalnoRel + "locations/api/v1/locations/CommonSearch?search=Lake&userCoordinate=39.7817,-89.6501&unitMode=" + unit)).Body[0]["distance"];
            Assert.Equal(await LakeView("metric") / 1.609, await LakeView("imperial"), 1);
        }

        [Fact]
        public async Task Location_status_is_sent_as_the_apps_parse_it()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var statuses = (await Send(server, "POST", Mitenex + "locations/Search", new { })).Body.AsArray().Select(l => (string)l["status"]).ToList();
            Assert.Equal(new[] { "Closed", "Open" }, statuses.Distinct().OrderBy(s => s));
        }

        [Fact]
        public async Task Gift_card_balance_comes_from_the_card_data_and_paying_by_it_follows_the_billing_rule()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var token = await SignIn(server, Mitenex, "member@mitenex.test");
            var cartId = (string)(await Send(server, "POST", Mitenex + "cart/CreateCart", new { locationId = 101 }, token)).Body["id"];
            await Send(server, "POST", Mitenex + "cart/AddProductToCart/" + cartId, new { productId = "3001", quantity = 1 }, token);

            var balance = (await Send(server, "POST", "baskets/" + cartId + "/billingschemes/2/retrievebalance", new { cardnumber = "6006491234567890", pin = "1234" })).Body;
            var wrongPin = (await Send(server, "POST", "baskets/" + cartId + "/billingschemes/2/retrievebalance", new { cardnumber = "6006491234567890", pin = "9" })).Body;
            var paid = await Send(server, "POST", "baskets/" + cartId + "/submit", new { billingmethod = "storedvalue", cardnumber = "6006491234567890" }, token);

            Assert.Equal((25.0, false), ((double)balance["balance"], (bool)wrongPin["success"]));
            Assert.Equal((400, "The card was declined."), (paid.Status, (string)paid.Body["message"]));
        }

        [Fact]
        public async Task Pickup_time_is_taken_on_a_later_day_within_that_days_hours()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var cartId = (string)(await Send(server, "POST", BrilaRex + "cart/CreateCart", new { restaurantId = 101 })).Body["id"];
            var tomorrow = System.DateTime.UtcNow.Date.AddDays(1);
            server.Store.Location(101)["hours"].AsArray().RemoveAt((int)tomorrow.AddDays(1).DayOfWeek);

            var later = await Send(server, "POST", BrilaRex + "cart/SetTimeWanted/" + cartId, new { timeWanted = tomorrow.ToString("yyyy-MM-dd'T'12:00") });
            var closed = await Send(server, "POST", BrilaRex + "cart/SetTimeWanted/" + cartId, new { timeWanted = tomorrow.AddDays(1).ToString("yyyy-MM-dd'T'12:00") });

            Assert.Equal((200, tomorrow.ToString("yyyy-MM-dd'T'12:00")), (later.Status, (string)later.Body["timeWanted"]));
            Assert.Equal(400, closed.Status);
        }

        [Fact]
        public async Task A_store_closed_today_takes_a_basket_for_a_later_pickup_but_not_for_asap()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var tomorrow = System.DateTime.UtcNow.Date.AddDays(1);
            server.Store.Location(101)["hours"].AsArray().RemoveAt((int)tomorrow.AddDays(-1).DayOfWeek);
            const string orders = ZalnoRel + "orders/api/v1/orders/";

            var cartId = (string)(await Send(server, "POST", orders + "CreateCart", new { restaurantId = 101 })).Body["id"];
            await Send(server, "POST", orders + "AddProductToCart/" + cartId, new { productId = 1002, quantity = 1 });
            var asap = await Send(server, "GET", orders + "ValidateCart/" + cartId);
            await Send(server, "PUT", orders + "SetPickUpTime/" + cartId, new { timeWanted = tomorrow.ToString("yyyyMMdd 12:00") });
            var later = await Send(server, "GET", orders + "ValidateCart/" + cartId);

            Assert.Equal(("400.12", 200), ((string)asap.Body["code"], later.Status));
        }

        [Fact]
        public async Task BrilaRex_cart_transfer_moves_the_basket_to_the_LocationId_sent_beside_restaurant_0_in_the_mode_sent()
        {
            await using var server = await PlatformServerApp.StartAsync();
            server.Store.Location(102)["hours"] = server.Store.Location(101)["hours"].DeepClone();
            var cartId = (string)(await Send(server, "POST", BrilaRex + "cart/CreateCart", new { restaurantId = 101 })).Body["id"];
            await Send(server, "POST", BrilaRex + "cart/AddProductToCart/" + cartId, new { productId = "2001", quantity = 1 });

            var moved = await Send(server, "POST", BrilaRex + "cart/TransferCart/" + cartId, new { LocationId = 102, restaurantId = 0, deliveryInfo = new { handoffMode = "curbside" } });

            Assert.Equal((200, 102L, 1), (moved.Status, (long)moved.Body["cart"]["restaurantId"], moved.Body["cart"]["products"].AsArray().Count));
            Assert.Equal("Curbside", (string)moved.Body["cart"]["deliveryInfo"]["deliveryMode"]);
        }

        [Fact]
        public async Task Menu_data_has_default_sizes_combos_in_categories_and_combo_product_details()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var menu = (await Send(server, "GET", Mitenex + "menu/GetLocationMenu/101")).Body["items"].AsArray();
            var tacos = menu.Single(c => (string)c["extensions"]["categorydisplaymode"] == "itemsassizes");
            var combo = menu.SelectMany(c => c["items"].AsArray()).First(i => i["product"]["extensions"]["bundletypeid"] != null);
            var details = (await Send(server, "GET", Mitenex + "menu/GetProductDetails/101/" + combo["id"])).Body;
            var americano = (await Send(server, "GET", Mitenex + "menu/GetProductDetails/101/3002")).Body;

            Assert.Equal(2, tacos["items"].AsArray().Count);
            Assert.Equal((string)combo["id"], (string)details["extensions"]["bundletypeid"]);
            Assert.Single(americano["sizes"].AsArray(), s => (bool)s["isDefault"]);
            Assert.Equal("Extra", (string)americano["modifiersGroups"][0]["modifiers"][0]["extensions"]["childModifiersType"]);
        }

        [Fact]
        public async Task Checkout_sends_special_instructions_support_and_the_delivery_fee_once()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var cartId = (string)(await Send(server, "POST", ZalnoRel + "orders/api/v1/orders/CreateCart", new { restaurantId = 101 })).Body["id"];
            await Send(server, "POST", ZalnoRel + "orders/api/v1/orders/AddProductToCart/" + cartId, new { productId = 1002, quantity = 1 });
            var cart = (await Send(server, "PUT", ZalnoRel + "orders/api/v1/orders/SetDeliveryAddress/" + cartId, new { street = "1 Elm" })).Body;

            Assert.True((bool)cart["isSpecialInstructionsConfigured"]);
            Assert.Equal((3.99, 0.5), ((double)cart["customerHandoffCharge"], (double)cart["totalFees"]));
            // 10.5 + 8% tax + 0.5 service fee + 3.99 delivery.
            Assert.Equal(15.83, (double)cart["total"]);
        }

        [Fact]
        public async Task Seeded_member_has_two_past_orders_and_points_for_a_reward_and_one_user_can_migrate()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var token = await SignIn(server, ZalnoRel, "member@zalnorel.test");
            var orders = (await Send(server, "GET", ZalnoRel + "orders/api/v1/orders/GetUserRecentOrders", null, token)).Body.AsArray();
            var balance = (await Send(server, "GET", ZalnoRel + "profiles/api/v1/profiles/GetLoyaltyBalance", null, token)).Body;
            var migrating = (await Send(server, "GET", ZalnoRel + "profiles/api/v1/profiles/GetProfile", null, await SignIn(server, ZalnoRel, "migrate@zalnorel.test"))).Body;

            Assert.Equal(2, orders.Count);
            Assert.NotEmpty(balance["rewards"].AsArray());
            Assert.True((bool)migrating["canMigrate"]);
        }
    }
}
