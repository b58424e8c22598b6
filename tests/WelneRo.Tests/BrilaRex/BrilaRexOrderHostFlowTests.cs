using System;
using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public sealed class BrilaRexOrderHostFlowTests : IAsyncLifetime
    {
        private PlatformServer _server;

        public async Task InitializeAsync() => _server = await PlatformServerApp.StartAsync();

        public async Task DisposeAsync() => await _server.DisposeAsync();

        /// <summary>
        /// A guest at the Main Street location starts an order from home: the order type screen lists the
        /// ways to order, picking up opens the locations screen with its search bar, and granting geolocation
        /// access lists the nearby locations; picking Main Street (not as favourite) opens its pickup options, the first option opens the menu, whose header and footer rows do nothing when tapped, and its first category opens a submenu
        /// listing its products. The first product opens its details, adding it puts it in the basket, the basket offers
        /// upsells over the order review, and going on from the review opens checkout, which lists the product (once
        /// unfolded) and the totals; the guest gives a name and contact, adds a card (which the card service accepts),
        /// places the order and sees its confirmation.
        /// </summary>
        [Fact]
        public async Task Guest_starts_an_order_from_home()
        {
            _server.Billing.AcceptCards = true;
            var output = await AppHost.RunAtAsync("BrilaRex", _server.Url, "39.7817,-89.6501",
                "tap new_rewards_skip_button", "tap welcome_skip_button", "tap startOrderBtn", "item order_type_recycler_view 0",
                "screen", "tap empty_state_action_button", "screen",
                "item location_list_locations_recycler_view 1", "tap favorite_location_confirmation_cancel_button",
                "screen", "item pickup_options_recycler_view 0", "screen", "item menu_recyclerView 0", "item menu_recyclerView 3",
                "item menu_recyclerView 1", "screen",
                "item submenu 1", "screen", "tap orderButton", "tap basket_basket_button", "tap button_stack_secondary_button",
                "screen", "tap order_review_to_checkout_button", "screen", "tap order_checkout_products_collapse_imagebutton",
                "tap contact_info_navigationbutton", "type contact_info_first_name_customtextinputlayout/text_input_edit_text Ann",
                "type contact_info_last_name_customtextinputlayout/text_input_edit_text Lee",
                "type contact_info_phone_number_customtextinputlayout/text_input_edit_text 2175550123",
                "type contact_info_email_customtextinputlayout/text_input_edit_text ann@example.com", "tap contact_info_save_button",
                "tap payment_methods_action_new_card_navigation_button",
                "type add_credit_card_full_name_text_input_layout/text_input_edit_text Ann Lee",
                "type add_credit_card_card_number_text_input_layout/text_input_edit_text 4111111111111111",
                "type add_credit_card_security_code_text_input_layout/text_input_edit_text 123",
                "type add_credit_card_expiration_date_text_input_layout/text_input_edit_text 1230",
                "type add_credit_card_zip_code_text_input_layout/text_input_edit_text 62701", "tap add_credit_card_add_card_button",
                "screen", "tap order_checkout_place_order_button", "screen", "tap close_button", "screen");

            Assert.Equal(new[] { "NewRewardsActivity", "WelcomeActivity", "SideBarHostActivity", "OrderTypeActivity", "LocationsActivity",
                "FavoriteLocationConfirmationDialogFragment", "PickupOptionsActivity", "ProductDetailsActivity", "UpsellPickerFlyoutFragment",
                "OrderReviewActivity", "OrderCheckoutActivity", "ContactInfoFragment", "AddCreditCardDialogFragment",
                "CustomerSatisfactionSurveyActivity", "OrderConfirmationActivity" }, AppHost.Screens(output).Distinct());
            Assert.Contains("order_type_item_title_text_view TextView \"Pick up\"", output);
            Assert.Contains("location_list_search_bar_view SearchBarView", output);
            Assert.Contains("location_info_name_text_view TextView \"Main Street\"", output);
            Assert.Contains("title TextView \"Burgers\"", output);
            Assert.Contains("vProductName TextView \"Classic Burger\"", output);
            Assert.Contains("orderButton Button \"Add to basket $8.00\"", output);
            Assert.Contains("basket_counter_text_view TextView \"1\"", output);
            Assert.Contains("order_product_customization_description_title_textview TextView \"Classic Burger\"", output);
            var checkout = output.Substring(output.LastIndexOf("== OrderCheckoutActivity"));
            Assert.Contains("order_product_customization_description_title_textview TextView \"Classic Burger\"", checkout);
            Assert.Contains("order_total_receipt_total_amount_textview TextView \"$10.34\"", checkout);
            Assert.Contains("cell_payment_method_number_textview TextView \"•••• 1111\"", checkout);
            Assert.Contains("order_confirmation_summary_product_name_textview TextView \"Classic Burger\"", output);
            Assert.Contains("order_confirmation_summary_item_total_value_textview TextView \"$10.34\"", output);
            Assert.Equal("OrderConfirmationActivity", AppHost.Screens(output).Last());
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// At the checkout the guest's gift card form, applied empty, shows the validator's message by each field; a
        /// wrong PIN shows its own; the valid card is then taken with its balance.
        /// </summary>
        [Fact]
        public async Task Gift_card_form_shows_each_field_message_then_takes_the_card()
        {
            var output = await AppHost.RunAtAsync("BrilaRex", _server.Url, "39.7817,-89.6501",
                "tap new_rewards_skip_button", "tap welcome_skip_button", "tap startOrderBtn", "item order_type_recycler_view 0",
                "tap empty_state_action_button", "item location_list_locations_recycler_view 1", "tap favorite_location_confirmation_cancel_button",
                "item pickup_options_recycler_view 0", "item menu_recyclerView 1", "item submenu 1", "tap orderButton",
                "tap basket_basket_button", "tap button_stack_secondary_button", "tap order_review_to_checkout_button",
                "tap payment_methods_action_new_gift_card_navigation_button", "tap add_gift_card_apply_button", "screen",
                "type add_gift_card_card_number_edit_text 6006491234567890123", "type add_gift_card_pin_code_edit_text 12",
                "tap add_gift_card_apply_button", "screen", "type add_gift_card_pin_code_edit_text 123456", "tap add_gift_card_apply_button", "screen");

            Assert.Contains("add_gift_card_card_number_error_text_view TextView \"Gift card number must not be empty.\"", output);
            Assert.Contains("add_gift_card_pin_code_error_text_view TextView \"Gift card pin must not be empty.\"", output);
            Assert.Contains("add_gift_card_pin_code_error_text_view TextView \"Gift card pin is incorrect.\"", output);
            var checkout = output.Substring(output.LastIndexOf("== AddGiftCardDialogFragment"));
            Assert.Equal("OrderCheckoutActivity", AppHost.Screens(checkout).Last());
            Assert.Contains("cell_payment_method_number_textview TextView \"•••• 0123\"", checkout);
            Assert.DoesNotContain("# error", output);
        }
    }
}
