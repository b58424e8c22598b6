using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexAccountHostFlowTests
    {
        /// <summary>
        /// A guest signs up from the welcome list (the account is registered with the backend and the app
        /// goes on to the preferred location); on a fresh start the same account signs in from the welcome
        /// list (a wrong password first is refused as invalid credentials) and the side bar's welcome list no longer
        /// offers sign-in or sign-up.
        /// </summary>
        [Fact]
        public async Task Sign_up_then_sign_in_on_a_fresh_start()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var signUp = await AppHost.RunAsync("Mitenex", server.Url, SignUp);

            Assert.Equal(new[] { "NewFeaturesActivity", "SideBarActivity", "SignUpActivity", "PreferredLocationActivity" },
                AppHost.Screens(signUp).Distinct());
            Assert.DoesNotContain("# error", signUp);

            var signIn = await AppHost.RunAsync("Mitenex", server.Url,
                "tap actionButton",
                "tap loginButton",
                "type EmailEditTextLayout/custom_field_edit_text ann@example.com",
                "type PasswordEditTextLayout/custom_field_edit_text Wrong123!",
                "tap LoginButton",
                "type PasswordEditTextLayout/custom_field_edit_text Secret123!",
                "tap LoginButton");

            Assert.Contains("LoginErrorMessageTextView TextView \"Invalid credentials\"", signIn);
            Assert.Equal(new[] { "NewFeaturesActivity", "SideBarActivity", "LoginActivity", "SideBarActivity" },
                AppHost.Screens(signIn).Where((screen, i) => i == 0 || screen != AppHost.Screens(signIn)[i - 1]));
            var welcome = signIn.Substring(signIn.LastIndexOf("== "));
            Assert.DoesNotContain("loginButton", welcome);
            Assert.Contains("startOrderButton", welcome);
            Assert.DoesNotContain("# error", signIn);
        }

        /// <summary>
        /// After a sign-up and its preferred location (Main Street, for pick-up), the side bar opens on the welcome
        /// list, and back leaves the app: neither an empty page nor the preferred location screen is left under it.
        /// </summary>
        [Fact]
        public async Task Back_after_sign_up_and_its_preferred_location_leaves_the_app()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAtAsync("Mitenex", server.Url, "39.7817,-89.6501", SignUp.Concat(new[]
            {
                "tap selectLocationButton", "tap empty_state_action_button", "item location_list_locations_recycler_view 1",
                "tap favorite_location_confirmation_set_as_favorite_button", "item pickup_options_recycler_view 0", "back",
            }).ToArray());

            Assert.Equal(new[] { "SideBarActivity", "(no screen)" }, AppHost.Screens(output)[^2..]);
            Assert.Contains("startOrderButton", output.Split("== ")[^2]);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// A guest signs in from the side bar as the seeded member: the side bar she comes back to greets her with her
        /// points at once, and back (after closing it) leaves the app instead of going back to the sign-in screen.
        /// </summary>
        [Fact]
        public async Task Member_signing_in_from_the_side_bar_sees_her_points_there_and_back_leaves_the_app()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("Mitenex", server.Url, new[] { "tap actionButton", "tap hamburgerMenu", "tap sideBarUnauthorizedLoginButton" }
                .Concat(MemberSignIn).Concat(new[] { "tap hamburgerMenu", "back", "back" }).ToArray());

            var screens = output.Split("== ");
            Assert.Contains("sideBarMenuWelcomeMessageText TextView \"Welcome, Milo\"", screens[^3]);
            Assert.Contains("sideBarMenuWelcomeSubtextText TextView \"50 of 100 points\"", screens[^3]);
            Assert.Equal(new[] { "SideBarActivity", "SideBarActivity", "(no screen)" }, AppHost.Screens(output)[^3..]);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// The seeded member's rewards: a receipt code no order has, and a second banked redemption of the $40 that the
        /// first one took, are refused with the backend's messages.
        /// </summary>
        [Fact]
        public async Task Member_sees_the_backend_refuse_a_wrong_receipt_code_and_a_redemption_over_the_banked_dollars()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("Mitenex", server.Url, new[] { "tap actionButton", "tap loginButton" }.Concat(MemberSignIn).Concat(new[]
            {
                "tap hamburgerMenu", "tap myRewardsButton", "tap vw_rewards_earnpoints_button", "tap earn_points_place_in_store_scan_barcode_button",
                "type text_input_edit_text 123456789", "tap scan_barcode_continue_button", "back", "back",
                "tap vw_rewards_redeemrewards_button", "type text_input_edit_text 40", "tap manual_entering_reward_redeem_button", "back",
                "tap vw_rewards_redeemrewards_button", "type text_input_edit_text 40", "tap manual_entering_reward_redeem_button",
            }).ToArray());

            Assert.Contains("in_app_error_notification_message_text_view TextView \"The receipt code is not valid.\"", output);
            Assert.Contains("reward_qr_code_header_text_view TextView \"$40.00\"", output);
            Assert.Contains("Message TextView \"Not enough points for Banked currency.\"", output.Split("== ").Last());
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// A signed-in user opens the side bar from the welcome toolbar's menu item, goes to profile and
        /// settings (their registered data in the fields), signs out and confirms: the welcome list
        /// offers sign-in again.
        /// </summary>
        [Fact]
        public async Task Signed_in_user_sees_their_profile_and_signs_out()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await SignedInAsync(server.Url,
                "tap hamburgerMenu",
                "tap profileAndSettingsButton",
                "screen",
                "tap profile_sign_out_button",
                "tap confirmation_flyout_continue_button");

            var screens = output.Split("== ");
            var profile = screens.Last(screen => screen.Contains("profile_sign_out_button"));
            foreach (var data in new[] { "\"Ann\"", "\"Lee\"", "\"ann@example.com\"", "\"(555) 123-4567\"" })
                Assert.Contains(data, profile);
            Assert.Contains("ConfirmationFlyoutFragment", AppHost.Screens(output));
            Assert.Contains("loginButton", screens.Last());
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// A signed-in user opens the side bar (its header greets them by name) and goes to their rewards:
        /// the rewards header greets them with their points toward the program's threshold.
        /// </summary>
        [Fact]
        public async Task Signed_in_user_opens_rewards_from_the_side_bar()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await SignedInAsync(server.Url,
                "tap hamburgerMenu",
                "tap myRewardsButton",
                "screen");

            var screens = output.Split("== ");
            Assert.Contains("myRewardsButton", screens[^3]);
            Assert.Contains("sideBarMenuWelcomeMessageText TextView \"Welcome, Ann\"", screens[^3]);
            Assert.Contains("welcomeTextView TextView \"WELCOME, ANN\"", screens.Last());
            Assert.Contains("pointsCountTextView TextView \"0 of 100 points", screens.Last());
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// A signed-in user on a device at the first seeded location picks it from the order bar for
        /// pick-up, opens the Coffee category from the welcome list, adds a Latte, and goes from the
        /// basket through the order review to checkout, which offers her card payment without asking
        /// for contact info.
        /// </summary>
        [Fact]
        public async Task Signed_in_user_orders_up_to_checkout()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await SignedInAtAsync(server.Url, "39.7817,-89.6501",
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
                "item welcome_recyclerview 4",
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
                "screen");

            var screens = AppHost.Screens(output);
            foreach (var screen in new[] { "LocationsActivity", "PickupOptionsActivity", "ProductDetailsActivity", "OrderReviewActivity" })
                Assert.Contains(screen, screens);
            Assert.Contains("order_bar_location_address_text_view TextView \"1 Main Street\"", output);
            Assert.Equal("OrderCheckoutActivity", screens.Last());
            var checkout = output.Substring(output.LastIndexOf("== "));
            Assert.Contains("order_total_receipt_subtotal_amount_textview TextView \"$4.00\"", checkout);
            Assert.Contains("payment_methods_action_new_card_navigation_button", checkout);
            Assert.DoesNotContain("contact_info_navigationbutton", checkout);
            Assert.DoesNotContain("# error", output);
        }

        private static readonly string[] SignUp =
        {
            "tap actionButton", "tap signUpButton",
            "type FirstNameEditTextView/custom_field_edit_text Ann", "type LastNameEditTextView/custom_field_edit_text Lee",
            "type EmailEditTextView/custom_field_edit_text ann@example.com", "type PhoneNumberEditTextView/custom_field_edit_text 5551234567",
            "type PasswordEditTextView/custom_field_edit_text Secret123!", "type ConfirmPasswordEditTextView/custom_field_edit_text Secret123!",
            "tap AcceptTermsCheckBox", "tap CreateAccountButton",
        };

        private static readonly string[] MemberSignIn =
        {
            "type EmailEditTextLayout/custom_field_edit_text member@mitenex.test", "type PasswordEditTextLayout/custom_field_edit_text Member123!", "tap LoginButton",
        };

        private static Task<string> SignedInAsync(string backendUrl, params string[] commands) =>
            SignedInAtAsync(backendUrl, null, commands);

        /// <summary>Registers Ann with the backend, then signs her in from the welcome list (on a device at the location, if given) and runs the commands.</summary>
        private static async Task<string> SignedInAtAsync(string backendUrl, string deviceLocation, params string[] commands)
        {
            using var http = new HttpClient();
            var signUp = await http.PostAsync(backendUrl + "mitenex/mobile/api/v1/users/SignUp", new StringContent(
                "{\"email\":\"ann@example.com\",\"password\":\"Secret123!\",\"userInformation\":{\"firstName\":\"Ann\",\"lastName\":\"Lee\",\"phone\":\"5551234567\"}}",
                Encoding.UTF8, "application/json"));
            signUp.EnsureSuccessStatusCode();

            return await AppHost.RunAtAsync("Mitenex", backendUrl, deviceLocation, new[]
            {
                "tap actionButton",
                "tap loginButton",
                "type EmailEditTextLayout/custom_field_edit_text ann@example.com",
                "type PasswordEditTextLayout/custom_field_edit_text Secret123!",
                "tap LoginButton",
                "screen",
            }.Concat(commands).ToArray());
        }
    }
}
