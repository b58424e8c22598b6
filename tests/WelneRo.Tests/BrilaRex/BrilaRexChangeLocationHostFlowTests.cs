using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public class BrilaRexChangeLocationHostFlowTests
    {
        /// <summary>
        /// With Main Street chosen, the home order bar's details offer a change of location, which starts the order
        /// configuration over the details flyout: the order type screen is on top, not the flyout under it.
        /// </summary>
        [Fact]
        public async Task Home_order_bar_changes_the_location()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var output = await AppHost.RunAtAsync("BrilaRex", server.Url, "39.7817,-89.6501",
                "tap new_rewards_skip_button", "tap welcome_skip_button", "tap startOrderBtn", "item order_type_recycler_view 0",
                "screen", "tap empty_state_action_button", "screen", "item location_list_locations_recycler_view 1", "tap favorite_location_confirmation_cancel_button",
                "item pickup_options_recycler_view 0", "tap hamburgerButton", "tap side_bar_menu_home_button", "tap orderBarLayout",
                "tap location_confirmation_delivery_from_view", "screen");

            Assert.Contains("LocationSettingsConfirmationDialogFragment", AppHost.Screens(output));
            Assert.Equal("OrderTypeActivity", AppHost.Screens(output).Last());
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// With a burger in the basket at Main Street, the menu's order bar changes the store (confirmed) to Lake View:
        /// the basket moves there and keeps the burger, and the order bar shows the new store with one item.
        /// </summary>
        [Fact]
        public async Task Change_of_store_keeps_the_basket()
        {
            await using var server = await PlatformServerApp.StartAsync();
            server.Store.Location(102)["hours"] = server.Store.Location(101)["hours"].DeepClone();
            var output = await AppHost.RunAtAsync("BrilaRex", server.Url, "39.7817,-89.6501",
                "tap new_rewards_skip_button", "tap welcome_skip_button", "tap startOrderBtn", "item order_type_recycler_view 0",
                "tap empty_state_action_button", "item location_list_locations_recycler_view 1", "tap favorite_location_confirmation_cancel_button",
                "item pickup_options_recycler_view 0", "item menu_recyclerView 1", "item submenu 1", "tap orderButton", "tap orderBarLocation",
                "tap location_confirmation_delivery_from_view", "tap confirmation_flyout_continue_button", "item order_type_recycler_view 0",
                "item location_list_locations_recycler_view 2", "tap favorite_location_confirmation_cancel_button", "item pickup_options_recycler_view 0");

            var cart = Assert.Single(server.Store.Carts.Values);
            Assert.Equal((102L, 2001L), (cart.LocationId, Assert.Single(cart.Lines).ProductId));
            var menu = output.Split("== ").Last();
            Assert.Contains("order_bar_location_address_text_view TextView \"200 Lake Road\"", menu);
            Assert.Contains("basket_counter_text_view TextView \"1\"", menu);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>Curbside at Main Street: the car added and chosen returns to the menu, whose order details say curbside.</summary>
        [Fact]
        public async Task Curbside_car_choice_returns_to_the_menu()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var output = await AppHost.RunAtAsync("BrilaRex", server.Url, "39.7817,-89.6501",
                "tap new_rewards_skip_button", "tap welcome_skip_button", "tap startOrderBtn", "item order_type_recycler_view 0",
                "tap empty_state_action_button", "item location_list_locations_recycler_view 1", "tap favorite_location_confirmation_cancel_button",
                "item pickup_options_recycler_view 1", "tap empty_state_action_button", "type add_new_car_make_text_input_layout/text_input_edit_text Honda",
                "type add_new_car_model_text_input_layout/text_input_edit_text Civic", "type add_new_car_color_text_input_layout/text_input_edit_text Blue",
                "tap add_new_car_add_button", "tap select_car_item_select_button", "tap menu_orderBar");

            Assert.Equal(new[] { "SelectCarActivity", "SideBarHostActivity", "LocationSettingsConfirmationDialogFragment" }, AppHost.Screens(output)[^3..]);
            Assert.Contains("location_confirmation_order_type_description_text_view TextView \"Curbside\"", output);
        }
    }
}
