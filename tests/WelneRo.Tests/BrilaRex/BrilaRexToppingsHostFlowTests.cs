/*
 * One guest UI run, with the server scoped to the test by await using instead of IAsyncLifetime.
 * The assertions read the last ProductDetailsActivity and OrderReviewActivity sections of the
 * output.
 */
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public class BrilaRexToppingsHostFlowTests
    {
        /// <summary>
        /// A guest ticks two toppings on the Veggie Burger's quick customisation (the seed marks it quickSelector):
        /// the product price and then the basket line carry both.
        /// </summary>
        [Fact]
        public async Task Guest_adds_two_toppings_and_the_price_carries_them()
        {
            // await using disposes the server when the test ends, including when an assertion
            // throws.
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("BrilaRex", server.Url, "39.7817,-89.6501",
                "tap new_rewards_skip_button", "tap welcome_skip_button", "tap startOrderBtn", "item order_type_recycler_view 0",
                "screen", "tap empty_state_action_button", "screen",
                "item location_list_locations_recycler_view 1", "tap favorite_location_confirmation_cancel_button",
                "screen", "item pickup_options_recycler_view 0", "screen", "item menu_recyclerView 1", "screen",
                "item submenu 2", "screen", "tap quick_customization_item_check_box#1", "tap quick_customization_item_check_box#1", "screen",
                "tap orderButton", "tap basket_basket_button", "tap button_stack_secondary_button", "screen");

            // LastIndexOf takes the details section printed after both taps, so the button price
            // must already include both toppings.
            var details = output.Substring(output.LastIndexOf("== ProductDetailsActivity"));
            Assert.Contains("orderButton Button \"Add to basket $10.25\"", details);
            var review = output.Substring(output.LastIndexOf("== OrderReviewActivity"));
            // Both topping names are joined by a comma and a space, in this order.
            Assert.Contains("order_product_customization_description_customization_textview TextView \"Avocado, Pickled onion\"", review);
            // The same $10.25 as the add-to-basket button, so the basket line keeps the topping
            // prices.
            Assert.Contains("cell_order_product_price_textview TextView \"$10.25\"", review);
            Assert.DoesNotContain("# error", output);
        }
    }
}
