using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    public class ZalnoRelDeliveryHostFlowTests
    {
        /// <summary>
        /// A guest chooses delivery, searches the address (the search waits for the typing to settle), picks the
        /// suggestion and proceeds; the store delivering there is chosen and the menu lists its categories; two of a
        /// product go into the basket (one alone is under the delivery minimum), which shows the delivery details; the
        /// guest chooses the time and continues to the checkout, which delivers to the address from the store and offers special
        /// instructions (the store takes them); the guest gives a name and contact, adds a card (which the card service
        /// accepts) and places the order, whose confirmation delivers to the address and shows the delivery fee.
        /// </summary>
        [Fact]
        public async Task Guest_orders_for_delivery_to_an_address_and_places_the_order()
        {
            await using var server = await PlatformServerApp.StartAsync();
            server.Billing.AcceptCards = true;

            var output = await AppHost.RunAsync("ZalnoRel", server.Url,
                "tap continue_as_guest_button", "screen", "tap deliveryButton",
                "type search_bar_query_edit_text/clearable_edit_text_edit_text Main", "screen",
                "item SearchResultItemsView_RecyclerView 0", "screen", "tap proceedButton", "screen",
                "item MenuRecyclerView 0", "screen", "item MenuCategoryRecyclerView 1", "screen",
                "tap ProductDetailsFragment_ApplyProductButton", "screen", "tap mOrderNav_btn_order", "screen",
                "tap button_stack_secondary_button", "screen", "tap order_review_product_increase_quantity_button", "screen",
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
            Assert.Equal(new[] { "WelcomeActivity", "MainActivity", "DeliveryAddressActivity", "AdditionalDeliveryInfoActivity", "MainActivity",
                    "UpsellPickerFlyoutFragment", "MainActivity", "PickupTimeActivity", "MainActivity", "OrderCheckoutActivity",
                    "OrderGuestPersonalInfoActivity", "OrderCheckoutActivity", "AddCreditCardDialogFragment", "OrderCheckoutActivity",
                    "CustomerSatisfactionSurveyActivity", "OrderConfirmationActivity" },
                screens.Where((s, i) => i == 0 || screens[i - 1] != s).ToArray());
            Assert.Contains("locationText TextView \"1 Main Street\"", output);
            Assert.Contains("CategoryTitleTextView TextView \"Bowls\"", output);
            Assert.Contains("textDeliveryFeeValue TextView \"$3.99\"", output);
            var checkout = output.Substring(output.IndexOf("== OrderCheckoutActivity"));
            Assert.Contains("textTextView TextView \"Order type delivery.\"", checkout);
            Assert.Contains("deliveryToNavigationButton NavigationButton", checkout);
            Assert.Contains("OrderCustomMessageView_SpecialInstructionsContainerLayout View\n", checkout);
            Assert.Contains("textTextView TextView \"Main Street, 1 Main Street \"", checkout);
            Assert.Contains("view_order_checkout_product_name_text_view TextView \"Harvest Bowl\"", checkout);
            Assert.Contains("placeOrderButton Button", checkout);
            var confirmation = output.Substring(output.LastIndexOf("== OrderConfirmationActivity"));
            Assert.Contains("order_confirmation_order_number_textview TextView \"Order confirmation order number text: 1", confirmation);
            Assert.Contains("delivery_to_text TextView \"1 Main Street\"", confirmation);
            Assert.Contains("orderConfirmationReceiptName TextView \"Harvest Bowl\"", confirmation);
            Assert.Contains("order_confirmation_delivery_text TextView \"$3.99\"", confirmation);
            Assert.Contains("order_confirmation_total_text TextView \"$27.86\"", confirmation);
            Assert.DoesNotContain("# error", output);
        }
    }
}
