using System;
using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexOrderHostFlowTests
    {
        /// <summary>
        /// A guest on a device standing at the first seeded location views the menu, opens the
        /// location picker from the order bar, allows geolocation, picks the nearest location (set as
        /// favourite), chooses pick-up, and is back on the welcome list with that location in the
        /// order bar and the backend's menu (categories and combo) under the header. There a Latte goes
        /// into the cart, the basket opens the order review (the upsell picker is declined) and its
        /// button leads to checkout.
        /// </summary>
        [Fact]
        public async Task Guest_picks_a_nearby_location_and_orders_up_to_checkout()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var output = await AppHost.RunAtAsync("Mitenex", server.Url, "39.7817,-89.6501",
                "tap actionButton",
                "screen",
                "tap viewMenuButton",
                "screen",
                "tap order_bar_view",
                "screen",
                "tap empty_state_action_button",
                "screen",
                "item location_list_locations_recycler_view 1",
                "screen",
                "tap favorite_location_confirmation_set_as_favorite_button",
                "screen",
                "item pickup_options_recycler_view 0",
                "screen",
                "item welcome_recyclerview 3",
                "screen",
                "tap location_confirmation_action_button",
                "screen",
                "item submenu_recycler_view 1",
                "screen",
                "tap menu__product_details__bar__apply",
                "screen",
                "tap basket_basket_button",
                "screen",
                "tap button_stack_secondary_button",
                "screen",
                "tap order_review_to_checkout_button",
                "screen");

            var screens = AppHost.Screens(output);
            Assert.Contains("LocationsActivity", screens);
            Assert.Contains("PickupOptionsActivity", screens);
            Assert.Contains("order_bar_location_address_text_view TextView \"1 Main Street\"", output);
            Assert.Contains("tv_welcomeTitle TextView \"Coffee and pastry\"", output);
            // The Coffee category (confirming the location) lists its products; the first opens.
            Assert.Contains("LocationSettingsConfirmationDialogFragment", screens);
            Assert.Contains("cell_submenu_product_name_text_view TextView \"Latte\"", output);
            Assert.Contains("ProductDetailsActivity", screens);
            Assert.Contains("descriptionTextView TextView \"Espresso and steamed milk\"", output);
            // Added to the cart: back on the submenu, its basket counts one product.
            Assert.Contains("basket_counter_text_view TextView \"1\"", output);
            Assert.Contains("UpsellPickerFlyoutFragment", screens);
            Assert.Contains("OrderReviewActivity", screens);
            Assert.Contains("order_product_customization_description_title_textview TextView \"Latte\"", output);
            Assert.Contains("order_total_receipt_subtotal_amount_textview TextView \"$4.00\"", output);
            Assert.Equal("OrderCheckoutActivity", screens.Last());
            Assert.DoesNotContain("# error", output);
        }
    }
}
