using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using Xunit;

namespace WelneRo.Tests.Server
{
    /// <summary>A bundle added to a cart holds a product of each of its combo's items.</summary>
    public sealed class BundleRulesTests
    {
        [Fact]
        public async Task A_bundle_refuses_a_product_its_combo_does_not_offer_and_a_missing_item()
        {
            await using var server = await PlatformServerApp.StartAsync();
            using var http = new HttpClient { BaseAddress = new System.Uri(server.Url + "mitenex/mobile/api/v1/cart/") };
            async Task<JsonNode> Post(string path, string json) =>
                JsonNode.Parse(await (await http.PostAsync(path, new StringContent(json, Encoding.UTF8, "application/json"))).Content.ReadAsStringAsync());
            var cartId = (string)(await Post("CreateCart", "{\"locationId\":101}"))["id"];

            var wrong = await Post("AddProductToCart/" + cartId, "{\"productId\":\"3911\",\"childProducts\":[{\"productId\":\"3010\"},{\"productId\":\"3001\"}]}");
            var missing = await Post("AddProductToCart/" + cartId, "{\"productId\":\"3911\",\"childProducts\":[{\"productId\":\"3011\"},{\"productId\":\"3002\"}]}");

            Assert.Equal("Latte is not offered in Two tacos.", (string)wrong["message"]);
            Assert.Equal("Choose the Taco 2 of Two tacos.", (string)missing["message"]);
        }
    }
}
