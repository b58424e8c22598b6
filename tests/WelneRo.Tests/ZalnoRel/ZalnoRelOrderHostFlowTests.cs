using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    public class ZalnoRelOrderHostFlowTests
    {
        /// <summary>
        /// A guest near the seeded "Main Street" store chooses pick-up; the location list (after the
        /// map's locate button asks for the location permission) lists the nearby stores, the guest
        /// opens the nearest one's details, selects it and is taken back to the main screen, whose menu now lists the
        /// store's categories; a category's first product opens in the product details and goes into the basket,
        /// which the basket tab shows (after the suggested items are declined); the guest chooses the pick-up time
        /// (as soon as possible) and continues to the checkout, which lists the product, the points the order would
        /// earn and the place-order button; the guest gives a name and contact, adds a card (which the card service
        /// accepts) and places the order.
        /// </summary>
        [Fact]
        public async Task Guest_picks_a_store_adds_a_product_and_places_the_order()
        {
            await using var server = await PlatformServerApp.StartAsync();
            server.Billing.AcceptCards = true;

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501",
                "tap continue_as_guest_button", "screen", "tap pickUpButton",
                "tap ChangeMapModeImageButton", "tap imgbLocation", "tap imgbChangeMode",
                "item StoreListRecyclerView 1", "tap btnOrderAtTargetStore", "screen",
                "item MenuRecyclerView 0", "screen", "item MenuCategoryRecyclerView 1", "screen",
                "tap ProductDetailsFragment_ApplyProductButton", "screen",
                "tap mOrderNav_btn_order", "screen", "tap button_stack_secondary_button", "screen",
                "tap order_review_time_navigation_button", "screen", "tap activity_pickup_btn_continue", "screen",
                "tap order_review_continue_button", "screen",
                "tap orderCheckoutPersonalInformationNavigationButton",
                "type orderGuestPersonalInfoGuestFirstNameTextInputEditText Ann", "type orderGuestPersonalInfoGuestLastNameTextInputEditText Lee",
                "type orderGuestPersonalInfoGuestEmailTextInputEditText ann@example.com",
                "type orderGuestPersonalInfoGuestPhoneTextInputEditText 2175550123", "tap orderGuestPersonalInfoSaveButton", "screen",
                "tap ufm_btn_add_credit_card", "type full_name_edit_text Ann Lee", "type card_number_edit_text 4111111111111111",
                "type expiration_date_edit_text 1230", "type security_code_secure_edit_text/SecureToggleEdit_TextEdit 123",
                "type zip_code_edit_text 62701", "tap card_accept_button", "screen", "tap placeOrderButton", "screen", "tap close_button", "screen");

            var screens = AppHost.Screens(output);
            Assert.Equal(new[] { "WelcomeActivity", "MainActivity", "MapActivity", "StoreDetailsActivity", "MainActivity", "UpsellPickerFlyoutFragment", "MainActivity",
                    "PickupTimeActivity", "MainActivity", "OrderCheckoutActivity", "OrderGuestPersonalInfoActivity", "OrderCheckoutActivity",
                    "AddCreditCardDialogFragment", "OrderCheckoutActivity", "CustomerSatisfactionSurveyActivity", "OrderConfirmationActivity" },
                screens.Where((s, i) => i == 0 || screens[i - 1] != s).ToArray());
            Assert.Contains("\"Main Street\"", output);
            Assert.Contains("CategoryTitleTextView TextView \"Bowls\"", output);
            Assert.Contains("ProductDetailsFragment_ProductTitle TextView \"Harvest Bowl\"", output);
            Assert.Contains("counter_text TextView \"1\"", output);
            Assert.Contains("order_review_product_item_name TextView \"Harvest Bowl\"", output);
            Assert.Contains("textTextView TextView \"Order review order time asap.\"", output);
            Assert.Contains("view_order_checkout_product_name_text_view TextView \"Harvest Bowl\"", output);
            Assert.Contains("placeOrderButton Button", output);
            Assert.DoesNotContain("Failed to estimate loyalty points", output);
            Assert.Contains("view_guest_user_promo_title TextView \"Order checkout loyalty guest title: 95.\"", output);
            Assert.Contains("extended_navigation_button_title_text_view TextView \"Ann Lee, 217-555-0123, ann@example.com\"", output);
            Assert.Contains("order_confirmation_order_number_textview TextView \"Order confirmation order number text: 1", output);
            Assert.Contains("orderConfirmationReceiptName TextView \"Harvest Bowl\"", output);
            Assert.Contains("order_confirmation_total_text TextView \"$12.18\"", output);
            Assert.DoesNotContain("# error", output);
        }
    }
}
