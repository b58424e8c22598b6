using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    public class ZalnoRelMenuHostFlowTests
    {
        private static readonly string[] ChooseNearestStore =
        {
            "tap continue_as_guest_button", "tap pickUpButton", "tap ChangeMapModeImageButton", "tap imgbLocation", "tap imgbChangeMode",
            "item StoreListRecyclerView 1", "tap btnOrderAtTargetStore", "screen",
        };

        /// <summary>
        /// Each category and each product opened shows its own items: the second product of a category after the first,
        /// the second category after the first.
        /// </summary>
        [Fact]
        public async Task Second_category_and_second_product_show_their_own_items()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501", [.. ChooseNearestStore,
                "item MenuRecyclerView 0", "screen", "item MenuCategoryRecyclerView 1", "screen", "back", "screen",
                "item MenuCategoryRecyclerView 2", "screen", "back", "back", "screen", "item MenuRecyclerView 1", "screen"]);

            Assert.Contains("ProductDetailsFragment_ProductTitle TextView \"Chicken Pesto Bowl\"", output);
            var drinks = output.Substring(output.LastIndexOf("== "));
            Assert.Contains("cellMenuCategoryHeaderTextview TextView \"Drinks\"", drinks);
            Assert.Contains("productName TextView \"Lemonade\"", drinks);
            Assert.DoesNotContain("Harvest Bowl", drinks);
            Assert.DoesNotContain("# error", output);
        }
    }
}
