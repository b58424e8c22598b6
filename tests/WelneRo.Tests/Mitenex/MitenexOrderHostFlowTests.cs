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
        /// button leads to checkout. There the guest gives a name and contact, adds a card (which the
        /// card service accepts), places the order, closes the survey and sees the confirmation.
        /// </summary>
        [Fact]
        public async Task Guest_picks_a_nearby_location_and_places_an_order()
        {
            await using var server = await PlatformServerApp.StartAsync();
            server.Billing.AcceptCards = true;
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
                "screen",
                "tap contact_info_navigationbutton",
                "type contact_info_first_name_customtextinputlayout/text_input_edit_text Ann",
                "type contact_info_last_name_customtextinputlayout/text_input_edit_text Lee",
                "type contact_info_phone_number_customtextinputlayout/text_input_edit_text 2175550123",
                "type contact_info_email_customtextinputlayout/text_input_edit_text ann@example.com",
                "tap contact_info_save_button",
                "tap payment_methods_action_new_card_navigation_button",
                "type add_credit_card_full_name_text_input_layout/text_input_edit_text Ann Lee",
                "type add_credit_card_card_number_text_input_layout/text_input_edit_text 4111111111111111",
                "type add_credit_card_security_code_text_input_layout/text_input_edit_text 123",
                "type add_credit_card_expiration_date_text_input_layout/text_input_edit_text 1230",
                "type add_credit_card_zip_code_text_input_layout/text_input_edit_text 62701",
                "tap add_credit_card_add_card_button",
                "screen",
                "tap order_checkout_place_order_button",
                "screen",
                "tap close_button",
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
            Assert.Contains("OrderCheckoutActivity", screens);
            // Checkout lists the order total and asks the guest for contact info before placing it.
            Assert.Contains("order_checkout_total_view LinearLayout", output);
            Assert.Contains("contact_info_navigationbutton NavigationButton", output);
            Assert.Contains("order_checkout_place_order_button Button", output);
            Assert.Contains("cell_payment_method_number_textview TextView \"•••• 1111\"", output);
            Assert.Contains("CustomerSatisfactionSurveyActivity", screens);
            Assert.Equal("OrderConfirmationActivity", screens.Last());
            var confirmation = output.Substring(output.LastIndexOf("== OrderConfirmationActivity"));
            Assert.Contains("order_confirmation_summary_product_name_textview TextView \"Latte\"", confirmation);
            Assert.Contains("order_confirmation_summary_item_total_value_textview TextView \"$5.42\"", confirmation);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>The location search runs on the keyboard's search key: Chatham finds the Old Mill, closed as its status says.</summary>
        [Fact]
        public async Task Guest_finds_a_location_by_the_search_key()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var output = await AppHost.RunAsync("Mitenex", server.Url, "tap actionButton", "tap viewMenuButton", "tap order_bar_view",
                "type clearable_edit_text_input_edit_text Chatham", "enter clearable_edit_text_input_edit_text");

            var found = output.Split("== ").Last();
            Assert.Contains("location_info_name_text_view TextView \"Old Mill (closed for works)\"", found);
            Assert.Contains("location_info_state_text_view TextView \"Closed\"", found);
        }
    }
}
