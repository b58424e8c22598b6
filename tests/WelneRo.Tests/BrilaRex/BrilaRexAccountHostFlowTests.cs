using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public sealed class BrilaRexAccountHostFlowTests : IAsyncLifetime
    {
        private PlatformServer _server;

        public async Task InitializeAsync() => _server = await PlatformServerApp.StartAsync();

        public async Task DisposeAsync() => await _server.DisposeAsync();

        /// <summary>
        /// Welcome -> create account -> the sign-up form (reCAPTCHA token validated, account created with the birthday picked
        /// in the date picker and the e-mail notifications the form leaves ticked) leads to onboarding; on a fresh device the
        /// same account signs in and reaches the main screen, whose profile shows the birthday.
        /// </summary>
        [Fact]
        public async Task Sign_up_then_sign_in_with_that_account()
        {
            var signUp = await AppHost.RunAsync("BrilaRex", _server.Url,
                "tap new_rewards_skip_button", "tap welcome_create_account_button", "tap buttonSignUp",
                "type sign_up_firstname_edittext Ann", "type sign_up_lastname_edittext Lee",
                "type sign_up_phonenumber_edittext 2175550199", "type sign_up_email_edittext ann@example.com",
                "type sign_up_password_edittext Secret123!", "type sign_up_confirm_password_edittext Secret123!",
                "tap sign_up_birthday_edittext", "type DatePicker 1990-05-17", "tap Button1",
                "tap sign_up_accept_terms_checkbox", "tap sign_up_button");

            Assert.Equal(new[] { "NewRewardsActivity", "WelcomeActivity", "CreateAccountActivity", "SignUpActivity", "FrameworkDatePickerFragment", "OnboardingActivity" },
                AppHost.Screens(signUp).Distinct());
            Assert.Contains("sign_up_birthday_edittext CustomTextInputEditText \"05/17/1990\"", signUp);
            Assert.DoesNotContain("# error", signUp);
            var user = _server.Store.FindUser("brilarex", "ann@example.com");
            Assert.Equal(("Ann", true), (user.FirstName, user.EmailNotifications));
            Assert.Equal(new System.DateTime(1990, 5, 17), user.BirthDate);

            var signIn = await AppHost.RunAsync("BrilaRex", _server.Url,
                "tap new_rewards_skip_button", "tap welcome_sign_in_button",
                "type sign_in_email_edittext ann@example.com", "type sign_in_password_edittext Secret123!", "tap sign_in_button", "screen",
                "tap hamburgerButton", "tap side_bar_menu_user_profile_and_settings_button");

            Assert.Equal(new[] { "NewRewardsActivity", "WelcomeActivity", "SignInActivity", "SideBarHostActivity" }, AppHost.Screens(signIn).Distinct());
            Assert.Contains("hamburgerButton", signIn);
            Assert.Contains("birthdate_edittext EditText \"05/17\"", signIn);
            Assert.DoesNotContain("# error", signIn);
        }

        private static readonly string[] SignIn =
        {
            "tap new_rewards_skip_button", "tap welcome_sign_in_button",
            "type sign_in_email_edittext ann@example.com", "type sign_in_password_edittext Secret123!", "tap sign_in_button", "tap hamburgerButton",
        };

        /// <summary>
        /// A user subscribed to text messages opens messaging preferences from the profile: the SMS item says subscribed.
        /// </summary>
        [Fact]
        public async Task Sms_subscriber_sees_the_subscribed_description()
        {
            SignedUpUser().TextNotifications = true;

            var output = await AppHost.RunAsync("BrilaRex", _server.Url, SignIn.Concat(new[]
            {
                "tap side_bar_menu_user_profile_and_settings_button", "tap includeSettingsNavigation_snbProile_MessagingPreferences",
            }).ToArray());

            Assert.Contains("viewMessagingPreferencesItem_TextViewDescription TextView \"Messaging preferences sms description subscribed\"", output);
            Assert.DoesNotContain("# error", output);
        }

        private User SignedUpUser()
        {
            var user = _server.Store.SignUp("brilarex", "ann@example.com", "Secret123!");
            (user.FirstName, user.LastName, user.Phone) = ("Ann", "Lee", "2175550199");
            return user;
        }

        /// <summary>
        /// The side bar's profile entry shows the signed-in user's details, saves an edited last name, opens payment
        /// details listing the user's saved card, and signing out there, once confirmed in the logout dialog, ends the
        /// session on the server and leaves for the welcome screen.
        /// </summary>
        [Fact]
        public async Task Signed_in_user_sees_the_profile_and_signs_out()
        {
            var user = SignedUpUser();
            user.Cards.Add(new System.Text.Json.Nodes.JsonObject
            {
                ["accountid"] = 501, ["accounttype"] = "creditcard", ["cardtype"] = "Visa", ["cardsuffix"] = "4242", ["description"] = "Card",
                ["expiration"] = "12/30", ["isdefault"] = true, ["removable"] = true, ["balance"] = null,
            });

            var output = await AppHost.RunAsync("BrilaRex", _server.Url, SignIn.Concat(new[]
            {
                "tap side_bar_menu_user_profile_and_settings_button", "tap profile_info_edit_button", "type last_name_edittext Smith",
                "tap profile_info_save_button", "tap includeSettingsNavigation_snbProfilePayments", "screen", "back",
                "tap signOutButton", "tap logout",
            }).ToArray());

            Assert.Equal(new[] { "PaymentDetailsActivity", "SideBarHostActivity", "LogoutDialogFragment", "WelcomeActivity" },
                AppHost.Screens(output)[^4..]);
            Assert.Contains("first_name_edittext EditText \"Ann\"", output);
            Assert.Contains("phone_number_edittext EditText \"(217) 555-0199\"", output);
            Assert.Contains("email_edittext EditText \"ann@example.com\"", output);
            Assert.Equal("Smith", user.LastName);
            Assert.Contains("cell_payment_method_number_textview TextView \"•••• 4242\"", output);
            // Sign-out ends the platform session; only the ordering API's token (payment details signed in there) is left.
            Assert.Single(_server.Store.Tokens.Values, user);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// The side bar's rewards entry shows the points page with the rewards to unlock, whose earn-points action opens
        /// its screen; back on rewards, the second tab shows the special offers.
        /// </summary>
        [Fact]
        public async Task Signed_in_user_sees_rewards_and_special_offers()
        {
            SignedUpUser();

            var output = await AppHost.RunAsync("BrilaRex", _server.Url, SignIn.Concat(new[]
            {
                "tap side_bar_menu_rewards_button", "tap earn_points_action_button", "back", "item tabsRewardRecyclerView 1",
            }).ToArray());

            Assert.Equal(new[] { "SideBarHostActivity", "EarnPointsActivity", "SideBarHostActivity", "SideBarHostActivity" }, AppHost.Screens(output)[^4..]);
            Assert.Contains("custom_appbar_toolbar_title TextView \"Rewards title text\"", output);
            Assert.Contains("reward_card_name_text_view TextView \"Free drink\"", output);
            Assert.Contains("specialOffersList RecyclerView", output);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// The seeded member (450 points) redeems the $10 off reward in store: its QR code opens, and back on rewards
        /// the 400 points it took are gone.
        /// </summary>
        [Fact]
        public async Task Member_redeems_a_reward_in_store()
        {
            var output = await AppHost.RunAsync("BrilaRex", _server.Url, "tap new_rewards_skip_button", "tap welcome_sign_in_button",
                "type sign_in_email_edittext member@brilarex.test", "type sign_in_password_edittext Member123!", "tap sign_in_button",
                "tap hamburgerButton", "tap side_bar_menu_rewards_button", "tap reward_card_redeem_in_store_button#3", "back");

            Assert.Contains("shPointsRadarPointsTextView TextView \"450\"", output);
            Assert.Contains("redeem_in_store_header_text_view TextView \"$10 off\"", output);
            Assert.Contains("shPointsRadarPointsTextView TextView \"50\"", output.Split("== ").Last());
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// The rewards page's add-code dialog refuses an unknown code with the backend's message, then takes the welcome
        /// offer's code, whose bonus points the page shows.
        /// </summary>
        [Fact]
        public async Task Signed_in_user_adds_a_code_on_rewards()
        {
            SignedUpUser();

            var output = await AppHost.RunAsync("BrilaRex", _server.Url, SignIn.Concat(new[]
            {
                "tap side_bar_menu_rewards_button", "tap view_action_button#1", "type editText NOPE12", "tap button",
                "tap Button1", "type editText WELCOME", "tap button",
            }).ToArray());

            Assert.Contains("Message TextView \"The code NOPE12 is not valid.\"", output);
            Assert.Contains("shPointsRadarPointsTextView TextView \"50\"", output.Split("== ").Last());
            Assert.DoesNotContain("# error", output);
        }
    }
}
