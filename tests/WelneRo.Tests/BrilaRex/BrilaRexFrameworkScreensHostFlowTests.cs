using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    /// <summary>Framework screens a guest reaches on the way to an order, each started from the app's launcher.</summary>
    public class BrilaRexFrameworkScreensHostFlowTests
    {
        private static readonly string[] ToPickupLocations =
        {
            "tap new_rewards_skip_button", "tap welcome_skip_button", "tap startOrderBtn", "item order_type_recycler_view 0",
            "screen", "tap empty_state_action_button", "screen",
        };

        private static async Task<string> RunAsync(params string[] commands)
        {
            await using var server = await PlatformServerApp.StartAsync();
            return await AppHost.RunAtAsync("BrilaRex", server.Url, "39.7817,-89.6501", commands);
        }

        /// <summary>
        /// The details of the nearest location show its map, its name, its hours day by day and its call button;
        /// selecting the location there (not as favourite) goes on to its pickup options.
        /// </summary>
        [Fact]
        public async Task Guest_opens_a_locations_details()
        {
            var output = await RunAsync(ToPickupLocations.Concat(new[]
            {
                "tap location_list_item_details_image_button", "screen", "tap layout_location_details_select_button",
                "tap favorite_location_confirmation_cancel_button", "screen",
            }).ToArray());

            Assert.Equal("PickupOptionsActivity", AppHost.Screens(output).Last());
            var details = output.Split("== ").Last(screen => screen.StartsWith("LocationDetailsActivity"));
            Assert.Contains("layout_location_details_map_fragment", details);
            Assert.Contains("location_info_name_text_view TextView \"Main Street\"", details);
            Assert.Contains("working_hours_days_text TextView \"Saturday\"", details);
            Assert.Contains("location_details_call_button Button", details);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// Curbside at Main Street asks for a car: adding one with empty fields asks for them, filling them in
        /// lists the car.
        /// </summary>
        [Fact]
        public async Task Guest_adds_a_car_for_curbside()
        {
            var output = await RunAsync(ToPickupLocations.Concat(new[]
            {
                "item location_list_locations_recycler_view 1", "tap favorite_location_confirmation_cancel_button", "screen",
                "item pickup_options_recycler_view 1", "screen", "tap empty_state_action_button", "tap add_new_car_add_button", "screen",
                "type add_new_car_make_text_input_layout/text_input_edit_text Honda",
                "type add_new_car_model_text_input_layout/text_input_edit_text Civic",
                "type add_new_car_color_text_input_layout/text_input_edit_text Blue", "tap add_new_car_add_button", "screen",
            }).ToArray());

            Assert.Contains("text_input_layout_error_message_text_view TextView \"Validation required\"", output);
            var cars = output.Split("== ").Last();
            Assert.StartsWith("SelectCarActivity", cars);
            Assert.Contains("select_car_item_make_text_view TextView \"Honda\"", cars);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>Ordering for delivery opens the address search with its toolbar and search bar.</summary>
        [Fact]
        public async Task Guest_ordering_for_delivery_opens_the_address_search()
        {
            var output = await RunAsync("tap new_rewards_skip_button", "tap welcome_skip_button", "tap startOrderBtn",
                "item order_type_recycler_view 1", "screen");

            var search = output.Split("== ").Last();
            Assert.StartsWith("DeliveryAddressSelectionActivity", search);
            Assert.Contains("delivery_address_selection_toolbar Toolbar", search);
            Assert.Contains("delivery_address_selection_search_bar_view SearchBarView", search);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>Searching an address again after clearing the search shows its results once more.</summary>
        [Fact]
        public async Task Guest_searching_an_address_again_after_clearing_sees_its_results()
        {
            var output = await RunAsync("tap new_rewards_skip_button", "tap welcome_skip_button", "tap startOrderBtn",
                "item order_type_recycler_view 1", "type clearable_edit_text_input_edit_text Main",
                "enter clearable_edit_text_input_edit_text", "tap clearable_edit_text_image_button",
                "type clearable_edit_text_input_edit_text main", "enter clearable_edit_text_input_edit_text", "screen");

            var search = output.Split("== ").Last();
            Assert.Contains("delivery_address_selection_section_header_title_text_view TextView \"Search results: 1\"", search);
            Assert.Contains("delivery_address_selection_address_description_text_view TextView \"1 Main Street\"", search);
            Assert.DoesNotContain("# error", output);
        }
    }
}
