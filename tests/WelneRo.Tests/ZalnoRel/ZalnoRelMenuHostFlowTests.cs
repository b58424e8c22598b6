using System.Text.RegularExpressions;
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

        /// <summary>
        /// The basket offers the suggested items; choosing the second one (which has sizes) opens it in the product
        /// details, and adding it puts it in the basket beside the first product.
        /// </summary>
        [Fact]
        public async Task Chosen_suggested_item_goes_into_the_basket()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501", [.. ChooseNearestStore,
                "item MenuRecyclerView 0", "screen", "item MenuCategoryRecyclerView 1", "screen", "tap ProductDetailsFragment_ApplyProductButton",
                "screen", "tap mOrderNav_btn_order", "screen", "item upsell_picker_items_recycler_view 1", "screen", "screen",
                "tap ProductDetailsFragment_ApplyProductButton", "screen", "tap mOrderNav_btn_order", "screen"]);

            Assert.Contains("ProductDetailsFragment_ProductTitle TextView \"Lemonade\"", output);
            var basket = output.Substring(output.LastIndexOf("== "));
            Assert.Contains("order_review_product_item_name TextView \"Harvest Bowl\"", basket);
            Assert.Contains("order_review_product_item_name TextView \"Lemonade\"", basket);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// In the basket the guest chooses a later pick-up: the time screen offers the first time it takes orders, the
        /// date and time picker keeps it, and the basket then shows that time.
        /// </summary>
        [Fact]
        public async Task Later_pickup_time_is_chosen_and_shown_in_the_basket()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501", [.. ChooseNearestStore,
                "item MenuRecyclerView 0", "screen", "item MenuCategoryRecyclerView 1", "screen", "tap ProductDetailsFragment_ApplyProductButton",
                "screen", "tap mOrderNav_btn_order", "screen", "tap button_stack_secondary_button", "tap order_review_time_navigation_button",
                "screen", "tap iScheduleTimePicker_rb_scheduled", "screen", "tap activity_pickup_time_selection_change_time", "screen",
                "tap date_time_picker_done_button", "screen", "tap activity_pickup_btn_continue", "screen"]);

            Assert.Contains("iScheduleTimePicker_rb_scheduled RadioButton \"Pickup time later.\" checked", output);
            var chosen = Regex.Match(output, "activity_pickup_time_selection_time TextView \"([^\"]+)\"").Groups[1].Value;
            Assert.NotEmpty(chosen);
            Assert.Contains($"textTextView TextView \"{chosen}\"", output.Substring(output.LastIndexOf("== ")));
            Assert.DoesNotContain("# error", output);
        }
    }
}
