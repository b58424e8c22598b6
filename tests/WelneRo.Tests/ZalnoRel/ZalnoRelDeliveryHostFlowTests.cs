using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    public class ZalnoRelDeliveryHostFlowTests
    {
        /// <summary>
        /// A guest chooses delivery, searches the address (the search waits for the typing to settle), picks the
        /// suggestion and proceeds; the store delivering there is chosen and the menu lists its categories; two of a
        /// product go into the basket (one alone is under the delivery minimum), which shows the delivery details; the
        /// guest chooses the time and continues to the checkout, which delivers to the address from the store.
        /// </summary>
        [Fact]
        public async Task Guest_orders_for_delivery_to_an_address_as_far_as_checkout()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("ZalnoRel", server.Url,
                "tap continue_as_guest_button", "tap deliveryButton",
                "type search_bar_query_edit_text/clearable_edit_text_edit_text Main", "screen", "screen", "screen", "screen",
                "item SearchResultItemsView_RecyclerView 0", "screen", "tap proceedButton", "screen",
                "item MenuRecyclerView 0", "screen", "item MenuCategoryRecyclerView 1", "screen",
                "tap ProductDetailsFragment_ApplyProductButton", "screen", "tap mOrderNav_btn_order", "screen",
                "tap button_stack_secondary_button", "screen", "tap order_review_product_increase_quantity_button", "screen",
                "tap order_review_time_navigation_button", "screen", "tap activity_pickup_btn_continue", "screen",
                "tap order_review_continue_button", "screen");

            var screens = AppHost.Screens(output);
            Assert.Equal(new[] { "WelcomeActivity", "MainActivity", "DeliveryAddressActivity", "AdditionalDeliveryInfoActivity", "MainActivity",
                    "UpsellPickerFlyoutFragment", "MainActivity", "PickupTimeActivity", "MainActivity", "OrderCheckoutActivity" },
                screens.Where((s, i) => i == 0 || screens[i - 1] != s).ToArray());
            Assert.Contains("locationText TextView \"1 Main Street\"", output);
            Assert.Contains("CategoryTitleTextView TextView \"Bowls\"", output);
            Assert.Contains("textDeliveryFeeValue TextView \"$3.99\"", output);
            var checkout = output.Substring(output.LastIndexOf("== OrderCheckoutActivity"));
            Assert.Contains("textTextView TextView \"Order type delivery.\"", checkout);
            Assert.Contains("deliveryToNavigationButton NavigationButton", checkout);
            Assert.Contains("textTextView TextView \"Main Street, 1 Main Street \"", checkout);
            Assert.Contains("view_order_checkout_product_name_text_view TextView \"Harvest Bowl\"", checkout);
            Assert.Contains("placeOrderButton Button", checkout);
            Assert.DoesNotContain("# error", output);
        }
    }
}
