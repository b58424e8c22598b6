using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public class BrilaRexBasketHostFlowTests
    {
        /// <summary>A guest at Main Street picks it up at the station and puts a burger in the basket, which opens the order review.</summary>
        private static readonly string[] ToOrderReview =
        {
            "tap new_rewards_skip_button", "tap welcome_skip_button", "tap startOrderBtn", "item order_type_recycler_view 0",
            "screen", "tap empty_state_action_button", "screen",
            "item location_list_locations_recycler_view 1", "tap favorite_location_confirmation_cancel_button",
            "screen", "item pickup_options_recycler_view 0", "screen", "item menu_recyclerView 1", "screen",
            "item submenu 1", "screen", "tap orderButton", "tap basket_basket_button", "tap button_stack_secondary_button", "screen",
        };

        /// <summary>
        /// The guest opens special instructions from the order review, types them in the prompt and confirms:
        /// the basket's cart carries them and the review shows them.
        /// </summary>
        [Fact]
        public async Task Guest_adds_special_instructions_in_the_basket()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("BrilaRex", server.Url, "39.7817,-89.6501", ToOrderReview.Concat(new[]
            {
                "tap order_review_special_instructions_navigationbutton", "screen",
                "type prompt_customtextinputlayout/text_input_edit_text No onions please", "tap prompt_confirm_button", "screen",
            }).ToArray());

            Assert.Contains("SpecialInstructionsDialogFragment", AppHost.Screens(output));
            Assert.Equal("OrderReviewActivity", AppHost.Screens(output).Last());
            Assert.Contains("navigation_button_description_textview TextView \"No onions please\"", output.Split("== ").Last());
            Assert.Contains(server.Store.Carts.Values, cart => cart.SpecialInstructions == "No onions please");
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// A refused promo code shows its error, and the basket, read again from the backend, still lists the burger.
        /// </summary>
        [Fact]
        public async Task Guest_keeps_the_basket_after_a_bad_promo_code()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("BrilaRex", server.Url, "39.7817,-89.6501", ToOrderReview.Concat(new[]
            {
                "tap order_review_add_coupon_promocodebutton", "type prompt_customtextinputlayout/text_input_edit_text BOGUS1",
                "tap prompt_confirm_button", "screen", "back", "screen",
            }).ToArray());

            Assert.Contains("text_input_layout_error_message_text_view TextView \"The promo code BOGUS1 is not valid.\"", output);
            var review = output.Split("== ").Last();
            Assert.StartsWith("OrderReviewActivity", review);
            Assert.Contains("order_product_customization_description_title_textview TextView \"Classic Burger\"", review);
            Assert.DoesNotContain("empty_scrollable_alternative_screen_state_component", review);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// The promo code dialog closed by its close button opens again from the order review, and a good code applied
        /// there takes its discount off the basket.
        /// </summary>
        [Fact]
        public async Task Guest_closes_the_promo_code_dialog_and_applies_a_code_later()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("BrilaRex", server.Url, "39.7817,-89.6501", ToOrderReview.Concat(new[]
            {
                "tap order_review_add_coupon_promocodebutton", "tap flyout_close_button", "tap order_review_add_coupon_promocodebutton",
                "type prompt_customtextinputlayout/text_input_edit_text SAVE5", "tap prompt_confirm_button",
            }).ToArray());

            var review = output.Split("== ").Last();
            Assert.StartsWith("OrderReviewActivity", review);
            Assert.Contains("order_total_receipt_discount_amount_textview TextView \"$5.00\"", review);
            Assert.Contains(server.Store.Carts.Values, cart => cart.Coupon == "SAVE5");
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// At checkout the order details can be changed: the pickup time shows with its change button, which opens
        /// the pickup time screen; a later pickup at noon two days on, picked in its date picker and saved, is the
        /// checkout's time.
        /// </summary>
        [Fact]
        public async Task Guest_changes_the_pickup_time_at_checkout()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var day = System.DateTime.Now.Date.AddDays(2);

            var output = await AppHost.RunAtAsync("BrilaRex", server.Url, "39.7817,-89.6501", ToOrderReview.Concat(new[]
            {
                "tap order_review_to_checkout_button", "screen", "tap order_details_time_item/order_details_item_action_button", "screen",
                "tap pickuptime_pickup_later_radio_button", "tap pickup_time_later_edit_button", "type date_picker_date_picker " + day.ToString("yyyy-MM-dd"),
                "type date_picker_time_picker 12:00", "tap date_picker_done_button", "tap pickuptime_save_button",
            }).ToArray());

            var checkout = output.Split("== ").First(screen => screen.StartsWith("OrderCheckoutActivity"));
            Assert.Contains("order_details_item_description_textview TextView \"Order details time mode asap 15\"\n" +
                "          order_details_item_action_button Button \"Order details change\"", checkout);
            Assert.Contains("DatePickerDialogFragment", AppHost.Screens(output));
            Assert.Equal("OrderCheckoutActivity", AppHost.Screens(output).Last());
            Assert.Matches($"Order details time mode later {day:ddd} 0?{day.Day} {day:MMM} 12:00 PM", output.Split("== ").Last());
            Assert.DoesNotContain("# error", output);
        }
    }
}
