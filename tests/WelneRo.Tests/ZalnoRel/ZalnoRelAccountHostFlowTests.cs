using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    public class ZalnoRelAccountHostFlowTests
    {
        /// <summary>
        /// Through the host: welcome -> sign-up type -> sign-up form (birthday from the date picker) -> onboarding -> main
        /// -> account -> messaging preferences, payment options (back each time) -> sign out -> welcome; then, on a fresh device,
        /// welcome -> sign in with the account just made -> main -> account
        /// (name and email) -> account info (the profile's data; the first name edited and saved to the backend) -> account (the new name) -> account info again (the saved name) -> back
        /// -> recent orders (main's favorites: the order the account placed meanwhile listed under the tabs, no spinner once loaded)
        /// -> rewards tab (the rewards listed, the points the order earned and the member's progress toward gold) -> its history
        /// (the order's row, without the empty message).
        /// </summary>
        [Fact]
        public async Task Sign_up_then_sign_in_with_the_new_account()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var signUp = await AppHost.RunAsync("ZalnoRel", server.Url,
                "tap second_authorization_option_button",
                "tap ufm_btn_authorize",
                "tap datePickerContainerEditText",
                "tap Button1",
                "type signUpFirstNameEditText Ann",
                "type signUpLastNameEditText Lee",
                "type signUpEmailEditText ann@example.com",
                "type signUpPhoneEditText 2175550199",
                "type signUpPasswordEditText Secret123!",
                "type signUpConfirmPasswordEditText Secret123!",
                "tap signUpAcceptTermsCheckbox",
                "tap signUpButton/loading_aware_button_button",
                "tap button_onboarding_intro_maybe_later",
                "tap home_account_button",
                "tap account_messaging_preferences_navigation_button",
                "back",
                "tap account_payment_options_navigation_button",
                "back",
                "tap logout_navigation_button");

            Assert.Equal(
                new[] { "WelcomeActivity", "AuthorizationTypeActivity", "SignUpActivity", "FrameworkDatePickerFragment", "SignUpActivity", "OnboardingIntroActivity", "MainActivity", "AccountActivity",
                    "MessagingPreferencesActivity", "AccountActivity", "PaymentOptionsActivity", "AccountActivity", "WelcomeActivity" },
                Steps(signUp));
            Assert.Contains("\"Welcome sign in button.\"", signUp);
            Assert.DoesNotContain("# error", signUp);

            var user = server.Store.Users.Single(u => u.Email == "ann@example.com");
            var cart = server.Store.NewCart(user.Brand, 101, user);
            server.Store.SetLine(cart, new Line { ProductId = 1001, Quantity = 1 });
            server.Store.Submit(cart, user, payByCard: false);

            var signIn = await AppHost.RunAsync("ZalnoRel", server.Url,
                "tap first_authorization_option_button",
                "type emailEditText ann@example.com",
                "type passwordEditText Secret123!",
                "tap loginButton",
                "screen",
                "tap home_account_button",
                "tap account_info_navigation_button",
                "type first_name_text_input_edit_text Anna",
                "tap save_changes_button",
                "tap account_info_navigation_button",
                "back",
                "tap account_recent_orders_navigation_button",
                "screen",
                "screen",
                "tap mOrderNav_btn_rewards",
                "screen",
                "tap rewards_container_history_button");
            var recentOrders = signIn.Split("\n--\n", System.StringSplitOptions.RemoveEmptyEntries)[^4];

            Assert.Equal(new[] { "WelcomeActivity", "LoginActivity", "MainActivity", "AccountActivity", "AccountInfoActivity", "AccountActivity", "AccountInfoActivity",
                "AccountActivity", "MainActivity" }, Steps(signIn));
            Assert.Contains("\"Home welcome username template text: Ann.\"", signIn);
            Assert.Contains("textTextView TextView \"Ann Lee\nann@example.com\"", signIn);
            Assert.Contains("phone_text_input_edit_text TextInputEditText \"217-555-0199\"", signIn);
            Assert.Equal("Anna", user.FirstName);
            Assert.Contains("textTextView TextView \"Anna Lee\nann@example.com\"", signIn);
            Assert.Contains("first_name_text_input_edit_text TextInputEditText \"Anna\"", signIn[signIn.LastIndexOf("== AccountInfoActivity")..]);
            Assert.Contains("TitleTextView TextView \"Favorites recent orders item.\"", signIn);
            Assert.Contains("nameTextView TextView \"Harvest Bowl\"", recentOrders);
            Assert.DoesNotContain("indicator_progress_bar", recentOrders);
            Assert.Contains("reward_item_title TextView \"Free drink\"", signIn);
            Assert.Contains("loyalty_points_text TextView \"95\"", signIn);
            Assert.Contains("rewards_progress_bar_text TextView \"Reward member points text: 95, 1000.\"", signIn);
            var history = signIn[signIn.LastIndexOf("== ")..];
            Assert.Contains("title_text_view TextView \"Order ", history);
            Assert.DoesNotContain("empty_state_view", history);
            Assert.DoesNotContain("# error", signIn);
        }

        /// <summary>
        /// The seeded member signs in with a wrong password: the error box under the fields shows its message and the
        /// buttons their labels; typing the right password hides the box and signing in reaches main.
        /// </summary>
        [Fact]
        public async Task Wrong_password_shows_the_error_box_then_the_right_one_signs_in()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("ZalnoRel", server.Url,
                "tap first_authorization_option_button", "type emailEditText member@zalnorel.test", "type passwordEditText Wrong123!",
                "tap loginButton", "screen", "type passwordEditText Member123!", "screen", "tap loginButton");
            var printed = output.Split("\n--\n", System.StringSplitOptions.RemoveEmptyEntries);
            var wrong = printed.Last(s => s.Contains("\"Wrong123!\""));

            Assert.Contains("loginErrorContainer LinearLayout\n      loginFirstErrorTextView TextView \"Login first error text.\"\n" +
                "      loginSplitErrorTextView TextView \"Login split error text.\"", wrong);
            Assert.Contains("loginButton Button \"Login login button.\"", wrong);
            Assert.Contains("forgotPasswordTextView TextView \"Login forgot password button.\"", wrong);
            Assert.DoesNotContain("loginErrorContainer", printed.First(s => s.Contains("\"Member123!\"")));
            Assert.Equal(new[] { "WelcomeActivity", "LoginActivity", "MainActivity" }, Steps(output));
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>The account screen's delete prompt (the confirm overlay): a quick second tap on accept keeps the answer.</summary>
        [Fact]
        public async Task Confirm_overlay_tapped_twice_answers_accept()
        {
            var dialog = (WelneRo.ZalnoRel.Droid.Infrastructure.Dialogs.ConfirmBottomOverlayDialog)System.Activator.CreateInstance(
                typeof(WelneRo.ZalnoRel.Droid.Infrastructure.Dialogs.ConfirmBottomOverlayDialog),
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
                new object[] { new global::Android.App.Activity(), "Delete account?", "Sure?", null, null, "Delete", "Cancel" }, null);
            var answer = dialog.ShowAsync();
            var accept = dialog.FindViewById<global::Android.Widget.Button>(WelneRo.ZalnoRel.Droid.Resource.Id.acceptButton);

            accept.PerformClick();
            accept.PerformClick();

            Assert.True(await answer);
        }

        /// <summary>The screens reached, each once per stay (a screen printed again after a command counts once).</summary>
        static string[] Steps(string output)
        {
            var screens = AppHost.Screens(output);
            return screens.Where((screen, i) => i == 0 || screens[i - 1] != screen).ToArray();
        }
    }
}
