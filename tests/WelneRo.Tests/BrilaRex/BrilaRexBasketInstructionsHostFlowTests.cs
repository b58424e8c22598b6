using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public class BrilaRexBasketInstructionsHostFlowTests
    {
        /// <summary>
        /// A guest with a burger in the basket opens special instructions from the order review, types them
        /// in the prompt and confirms: the basket's cart carries them and the review shows them.
        /// </summary>
        [Fact]
        public async Task Guest_adds_special_instructions_in_the_basket()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("BrilaRex", server.Url, "39.7817,-89.6501",
                "tap new_rewards_skip_button", "tap welcome_skip_button", "tap startOrderBtn", "item order_type_recycler_view 0",
                "screen", "tap empty_state_action_button", "screen",
                "item location_list_locations_recycler_view 1", "tap favorite_location_confirmation_cancel_button",
                "screen", "item pickup_options_recycler_view 0", "screen", "item menu_recyclerView 1", "screen",
                "item submenu 1", "screen", "tap orderButton", "tap basket_basket_button", "tap button_stack_secondary_button",
                "screen", "tap order_review_special_instructions_navigationbutton", "screen",
                "type prompt_customtextinputlayout/text_input_edit_text No onions please", "tap prompt_confirm_button", "screen");

            Assert.Contains("SpecialInstructionsDialogFragment", AppHost.Screens(output));
            Assert.Equal("OrderReviewActivity", AppHost.Screens(output).Last());
            Assert.Contains("navigation_button_description_textview TextView \"No onions please\"", output.Split("== ").Last());
            Assert.Contains(server.Store.Carts.Values, cart => cart.SpecialInstructions == "No onions please");
            Assert.DoesNotContain("# error", output);
        }
    }
}
