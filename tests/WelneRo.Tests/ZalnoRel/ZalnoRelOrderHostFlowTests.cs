using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    public class ZalnoRelOrderHostFlowTests
    {
        /// <summary>
        /// A guest near the seeded "Main Street" store chooses pick-up; the location list (after the
        /// map's locate button asks for the location permission) lists the nearby stores, the guest
        /// opens the nearest one's details, selects it and is taken back to the main screen, whose menu now lists the
        /// store's categories; a category's first product opens in the product details and goes into the basket,
        /// which the basket tab shows (after the suggested items are declined); the guest chooses the pick-up time
        /// (as soon as possible) and continues to the checkout, which lists the product and the place-order button
        /// (after the notice that the loyalty points could not be estimated).
        /// </summary>
        [Fact]
        public async Task Guest_picks_a_store_and_adds_a_product_to_the_basket()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501",
                "tap continue_as_guest_button", "tap pickUpButton",
                "tap ChangeMapModeImageButton", "tap imgbLocation", "tap imgbChangeMode",
                "item StoreListRecyclerView 1", "tap btnOrderAtTargetStore", "screen",
                "item MenuRecyclerView 0", "screen", "item MenuCategoryRecyclerView 1", "screen",
                "tap ProductDetailsFragment_ApplyProductButton", "screen",
                "tap mOrderNav_btn_order", "screen", "tap button_stack_secondary_button", "screen",
                "tap order_review_time_navigation_button", "screen", "tap activity_pickup_btn_continue", "screen",
                "tap order_review_continue_button", "screen", "tap Button1", "screen");

            var screens = AppHost.Screens(output);
            Assert.Equal(new[] { "WelcomeActivity", "MainActivity", "MapActivity", "StoreDetailsActivity", "MapActivity", "MainActivity", "UpsellPickerFlyoutFragment", "MainActivity",
                    "PickupTimeActivity", "MainActivity", "AlertDialog", "OrderCheckoutActivity" },
                screens.Where((s, i) => i == 0 || screens[i - 1] != s).ToArray());
            Assert.Contains("\"Main Street\"", output);
            Assert.Contains("CategoryTitleTextView TextView \"Bowls\"", output);
            Assert.Contains("ProductDetailsFragment_ProductTitle TextView \"Harvest Bowl\"", output);
            Assert.Contains("counter_text TextView \"1\"", output);
            Assert.Contains("order_review_product_item_name TextView \"Harvest Bowl\"", output);
            Assert.Contains("textTextView TextView \"Order review order time asap.\"", output);
            Assert.Contains("view_order_checkout_product_name_text_view TextView \"Harvest Bowl\"", output);
            Assert.Contains("placeOrderButton Button", output);
            Assert.DoesNotContain("# error", output);
        }
    }
}
