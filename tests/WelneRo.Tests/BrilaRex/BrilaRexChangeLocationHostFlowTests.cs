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
