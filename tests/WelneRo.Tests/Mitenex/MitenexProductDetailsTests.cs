using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexProductDetailsTests
    {
        /// <summary>The guest's steps from the start to the Coffee category of the first seeded location.</summary>
        internal static readonly string[] ToCoffee =
        {
            "tap actionButton", "screen", "tap viewMenuButton", "screen", "tap order_bar_view", "screen",
            "tap empty_state_action_button", "screen", "item location_list_locations_recycler_view 1", "screen",
            "tap favorite_location_confirmation_set_as_favorite_button", "screen",
            "item pickup_options_recycler_view 0", "screen", "item welcome_recyclerview 3", "screen",
            "tap location_confirmation_action_button", "screen",
        };

        /// <summary>
        /// The Latte's details list its syrups by name; the guest picks Vanilla, types special instructions
        /// and adds it to the cart; editing it from the basket shows the same instructions again.
        /// </summary>
        [Fact]
        public async Task Modifier_and_special_instructions_reach_the_basket()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("Mitenex", server.Url, "39.7817,-89.6501", ToCoffee.Concat(new[]
            {
                "item submenu_recycler_view 1", "screen", "item productDetailsRecyclerView 2", "screen",
                "type add_special_instructions_edit_text Extra hot please", "tap menu__product_details__bar__apply", "screen",
                "tap basket_basket_button", "screen", "tap button_stack_secondary_button", "screen",
                "tap order_product_operations_edit_button", "screen",
            }).ToArray());

            Assert.Contains("title_text_view TextView \"Vanilla\"", output);
            Assert.Contains("order_product_customization_description_customization_textview TextView \"Vanilla", output);
            var edit = output.Substring(output.LastIndexOf("== "));
            Assert.StartsWith("== ProductDetailsActivity", edit);
            Assert.Contains("add_special_instructions_edit_text EditText \"Extra hot please\"", edit);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// The Americano's Espresso shot has an extra: its row opens (its shape background is coloured),
        /// the extra is added and the bar's total takes it; with Honey too, the basket charges what the bar
        /// shows, the extra on the line beside its add-in; editing the line shows the extra added and keeps it.
        /// </summary>
        [Fact]
        public async Task Americano_with_an_extra_costs_the_same_on_details_and_in_the_basket()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("Mitenex", server.Url, "39.7817,-89.6501", ToCoffee.Concat(new[]
            {
                "item submenu_recycler_view 2", "item productDetailsRecyclerView 2", "tap extra_container_layout", "screen",
                "item productDetailsRecyclerView 3", "tap menu__product_details__bar__apply", "type text_input_edit_text Sam",
                "tap continue_to_cart_button", "tap button_stack_secondary_button", "screen",
                "tap order_product_operations_edit_button", "screen", "tap menu__product_details__bar__apply", "screen",
            }).ToArray());

            Assert.Contains("title_text_view TextView \"Modifier extra added\"", output);
            Assert.Contains("menu__product_details__bar__price TextView \"$4.50\"", output);
            Assert.Contains("menu__product_details__bar__price TextView \"$5.00\"", output);
            var edit = output.Substring(output.LastIndexOf("== ProductDetailsActivity"));
            edit = edit.Substring(0, edit.IndexOf("== ", 3));
            Assert.Contains("title_text_view TextView \"Modifier extra added\"", edit);
            Assert.Contains("menu__product_details__bar__price TextView \"$5.00\"", edit);
            var basket = output.Substring(output.LastIndexOf("== "));
            Assert.StartsWith("== OrderReviewActivity", basket);
            Assert.Contains("order_product_customization_description_customization_textview TextView \"Espresso shot, Extra espresso shot, Honey\"", basket);
            Assert.Contains("order_total_receipt_subtotal_amount_textview TextView \"$5.00\"", basket);
            Assert.DoesNotContain("# error", output);
        }
    }
}
