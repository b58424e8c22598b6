/*
 * Runs complete ordering sessions through the app host against a stub platform server that has one
 * signed-up member. RunAtAsync also receives a fixed location. The script taps, types and picks
 * list items by view id, and each screen step dumps the current screen into the output that the
 * tests search afterwards. The server's store and billing objects set up the member and payment
 * behaviour and afterwards expose the member's orders and points for the assertions.
 */
using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    public class ZalnoRelMemberOrderHostFlowTests
    {
        /// <summary>
        /// A member signs in, chooses pick-up at the nearest store, adds a product, places the order with a card;
        /// the confirmation's done button takes a member to the recent orders, which list the order; ordering it again
        /// fills the basket with its product.
        /// </summary>
        [Fact]
        public async Task Signed_in_user_places_an_order_finds_it_in_recent_orders_and_reorders_it()
        {
            await using var server = await PlatformServerApp.StartAsync();
            // Cards must be accepted for the order to go through. The decline test leaves this
            // unset and expects a refusal.
            server.Billing.AcceptCards = true;
            // SignUp returns the member record, and its profile fields are then filled by tuple
            // assignment so checkout has a name and phone.
            var user = server.Store.SignUp("zalnorel", "ann@example.com", "Secret123!");
            (user.FirstName, user.LastName, user.Phone) = ("Ann", "Lee", "2175550199");

            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501",
                "tap first_authorization_option_button", "type emailEditText ann@example.com", "type passwordEditText Secret123!",
                "tap loginButton", "screen", "tap home_action_button", "tap pickUpButton",
                "tap ChangeMapModeImageButton", "tap imgbLocation", "tap imgbChangeMode",
                "item StoreListRecyclerView 1", "tap btnOrderAtTargetStore", "screen",
                "item MenuRecyclerView 0", "screen", "item MenuCategoryRecyclerView 1", "screen",
                "tap ProductDetailsFragment_ApplyProductButton", "screen",
                "tap mOrderNav_btn_order", "screen", "tap button_stack_secondary_button", "screen",
                "tap order_review_time_navigation_button", "screen", "tap activity_pickup_btn_continue", "screen",
                "tap order_review_continue_button", "screen",
                "tap ufm_btn_add_credit_card", "type full_name_edit_text Ann Lee", "type card_number_edit_text 4111111111111111",
                "type expiration_date_edit_text 1230", "type security_code_secure_edit_text/SecureToggleEdit_TextEdit 123",
                "type zip_code_edit_text 62701", "tap card_accept_button", "screen", "tap placeOrderButton", "screen", "tap close_button", "screen",
                "tap order_confirmation_order_done_button", "screen", "tap recentOrdersRecyclerView/addToBasketLinearLayout", "screen");

            var screens = AppHost.Screens(output);
            // Here index 0 is kept, so the whole trail from the welcome screen is compared, with
            // repeated dumps of the same screen collapsed to one.
            Assert.Equal(new[] { "WelcomeActivity", "LoginActivity", "MainActivity", "MapActivity", "StoreDetailsActivity", "MainActivity",
                    "UpsellPickerFlyoutFragment", "MainActivity", "PickupTimeActivity", "MainActivity", "OrderCheckoutActivity",
                    "AddCreditCardDialogFragment", "OrderCheckoutActivity", "CustomerSatisfactionSurveyActivity", "OrderConfirmationActivity", "MainActivity" },
                screens.Where((s, i) => i == 0 || screens[i - 1] != s).ToArray());
            // Cuts the output from the last MainActivity dump, the one after the done button, so
            // the recent-orders checks see only that screen.
            var recentOrders = output.Substring(output.LastIndexOf("== MainActivity"));
            Assert.Contains("recentOrdersRecyclerView RecyclerView", recentOrders);
            Assert.Contains("nameTextView TextView \"Harvest Bowl\"", recentOrders);
            Assert.Contains("orderTotalPriceTextView TextView \"Recent orders total cost format text: $12.18.\"", recentOrders);
            // The last dump of any screen follows the reorder tap. Its counter of 1 shows the
            // basket now holds the product.
            var reordered = output.Substring(output.LastIndexOf("== "));
            Assert.Contains("counter_text TextView \"1\"", reordered);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>A member's card declined at the checkout: the app shows the payment decline message over the checkout, and the member has no order and no points.</summary>
        [Fact]
        public async Task Declined_card_leaves_no_order_and_no_points()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var user = server.Store.SignUp("zalnorel", "ann@example.com", "Secret123!");
            (user.FirstName, user.LastName, user.Phone) = ("Ann", "Lee", "2175550199");

            // This script has no screen steps before the end, and only the final two screens are
            // checked.
            var output = await AppHost.RunAtAsync("ZalnoRel", server.Url, "39.7817,-89.6501",
                "tap first_authorization_option_button", "type emailEditText ann@example.com", "type passwordEditText Secret123!",
                "tap loginButton", "tap home_action_button", "tap pickUpButton", "tap ChangeMapModeImageButton", "tap imgbLocation",
                "tap imgbChangeMode", "item StoreListRecyclerView 1", "tap btnOrderAtTargetStore", "item MenuRecyclerView 0",
                "item MenuCategoryRecyclerView 1", "tap ProductDetailsFragment_ApplyProductButton", "tap mOrderNav_btn_order",
                "tap button_stack_secondary_button", "tap order_review_time_navigation_button", "tap activity_pickup_btn_continue",
                "tap order_review_continue_button", "tap ufm_btn_add_credit_card", "type full_name_edit_text Ann Lee",
                "type card_number_edit_text 4111111111111111", "type expiration_date_edit_text 1230",
                "type security_code_secure_edit_text/SecureToggleEdit_TextEdit 123", "type zip_code_edit_text 62701",
                "tap card_accept_button", "tap placeOrderButton");

            // [^2..] takes the last two screens: the checkout with the alert dialog shown over it.
            Assert.Equal(new[] { "OrderCheckoutActivity", "AlertDialog" }, AppHost.Screens(output)[^2..]);
            Assert.Contains("Message TextView \"Order submit payment decline text.\"", output);
            // After the decline, the server's member record must have no orders and zero points.
            Assert.Equal((0, 0.0), (user.Orders.Count, user.Points));
        }
    }
}
