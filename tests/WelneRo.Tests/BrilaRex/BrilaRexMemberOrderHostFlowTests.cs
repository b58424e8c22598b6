/*
 * A full BrilaRex UI run against a platform server started for each test. The test seeds the
 * server to accept cards and creates a member account with name and phone. It then drives AppHost
 * with a script of taps, typed text, list-item picks and "screen" steps, and inspects the text
 * output. The checks cover the distinct screens visited, the screens after the order confirmation,
 * the recent order's product and total, the product on the last order review, and the absence of
 * any error line.
 */
using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public sealed class BrilaRexMemberOrderHostFlowTests : IAsyncLifetime
    {
        private PlatformServer _server;

        public async Task InitializeAsync() => _server = await PlatformServerApp.StartAsync();

        public async Task DisposeAsync() => await _server.DisposeAsync();

        /// <summary>
        /// A signed-in user orders the first burger for pickup at Main Street, adds a card and places the order;
        /// the confirmation opens the recent orders, which list it, and reordering it puts it back in the basket (order review).
        /// </summary>
        [Fact]
        public async Task Signed_in_user_places_an_order_and_finds_it_in_recent_orders()
        {
            // Set before the run so that the card added during checkout is accepted.
            _server.Billing.AcceptCards = true;
            // The returned user record is filled in after sign-up and before the app is started.
            var user = _server.Store.SignUp("brilarex", "ann@example.com", "Secret123!");
            (user.FirstName, user.LastName, user.Phone) = ("Ann", "Lee", "2175550199");

            var output = await AppHost.RunAtAsync("BrilaRex", _server.Url, "39.7817,-89.6501",
                "tap new_rewards_skip_button", "tap welcome_sign_in_button", "type sign_in_email_edittext ann@example.com",
                "type sign_in_password_edittext Secret123!", "tap sign_in_button", "tap startOrderBtn", "item order_type_recycler_view 0",
                "screen", "tap empty_state_action_button", "screen",
                "item location_list_locations_recycler_view 1", "tap favorite_location_confirmation_cancel_button",
                "screen", "item pickup_options_recycler_view 0", "screen", "item menu_recyclerView 1", "screen",
                "item submenu 1", "screen", "tap orderButton", "tap basket_basket_button", "tap button_stack_secondary_button",
                "screen", "tap order_review_to_checkout_button", "screen",
                "tap payment_methods_action_new_card_navigation_button",
                "type add_credit_card_full_name_text_input_layout/text_input_edit_text Ann Lee",
                "type add_credit_card_card_number_text_input_layout/text_input_edit_text 4111111111111111",
                "type add_credit_card_security_code_text_input_layout/text_input_edit_text 123",
                "type add_credit_card_expiration_date_text_input_layout/text_input_edit_text 1230",
                "type add_credit_card_zip_code_text_input_layout/text_input_edit_text 62701", "tap add_credit_card_add_card_button",
                "screen", "tap order_checkout_place_order_button", "screen", "tap close_button", "screen",
                "tap order_confirmation_recent_orders_button", "screen", "tap reorderButton", "screen", "tap button_stack_secondary_button", "screen");

            // Distinct keeps first-seen order, so this lists each screen once in the order it was
            // first reached; the later returns to SideBarHostActivity and OrderReviewActivity add
            // nothing here.
            Assert.Equal(new[] { "NewRewardsActivity", "WelcomeActivity", "SignInActivity", "SideBarHostActivity", "OrderTypeActivity",
                "LocationsActivity", "FavoriteLocationConfirmationDialogFragment", "PickupOptionsActivity", "ProductDetailsActivity",
                "UpsellPickerFlyoutFragment", "OrderReviewActivity", "OrderCheckoutActivity", "AddCreditCardDialogFragment",
                "CustomerSatisfactionSurveyActivity", "OrderConfirmationActivity" }, AppHost.Screens(output).Distinct());
            // SkipWhile drops everything before the first OrderConfirmationActivity, so this
            // checks only the post-order path: the recent orders in the side bar host, the
            // reorder's upsell picker, then order review.
            Assert.Equal(new[] { "OrderConfirmationActivity", "SideBarHostActivity", "UpsellPickerFlyoutFragment", "OrderReviewActivity" },
                AppHost.Screens(output).SkipWhile(s => s != "OrderConfirmationActivity").Distinct());
            // LastIndexOf takes the final side bar section, which is the recent orders list rather
            // than the earlier visit after sign-in.
            var recent = output.Substring(output.LastIndexOf("== SideBarHostActivity"));
            Assert.Contains("textViewName TextView \"Classic Burger\"", recent);
            // The exact formatted total, which comes from the server's pricing of the placed
            // order.
            Assert.Contains("textViewTotalCost TextView \"$10.34\"", recent);
            // Searched only in the last OrderReviewActivity section, so it checks the basket
            // produced by reordering, not the one from the first visit.
            Assert.Contains("order_product_customization_description_title_textview TextView \"Classic Burger\"",
                output.Substring(output.LastIndexOf("== OrderReviewActivity")));
            // Any "# error" line anywhere in the output fails the test, including on screens that
            // none of the assertions above inspect.
            Assert.DoesNotContain("# error", output);
        }
    }
}
