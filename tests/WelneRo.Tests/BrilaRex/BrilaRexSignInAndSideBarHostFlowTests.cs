/*
 * BrilaRex UI runs through AppHost against a per-test platform server, covering sign-in and the
 * side bar. Each test seeds an account through _server.Store where needed, runs a script of steps
 * and asserts on the text output. The cases are side bar links opened externally, the
 * forgot-password dialog returning to sign-in, a default location shown as favourite without the
 * favourite prompt, and the menu's hamburger reopening the side bar. Every test also requires that
 * no "# error" line appears.
 */
using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public sealed class BrilaRexSignInAndSideBarHostFlowTests : IAsyncLifetime
    {
        /// <summary>
        /// A new server per test through InitializeAsync, so an account signed up in one test is
        /// absent from the next.
        /// </summary>
        private PlatformServer _server;

        public async Task InitializeAsync() => _server = await PlatformServerApp.StartAsync();

        public async Task DisposeAsync() => await _server.DisposeAsync();

        /// <summary>The side bar's FAQ and do-not-sell entries open their external links.</summary>
        [Fact]
        public async Task Side_bar_links_open_their_urls()
        {
            // Only the account is needed; the returned record is left as it is.
            _server.Store.SignUp("brilarex", "ann@example.com", "Secret123!");

            var output = await AppHost.RunAsync("BrilaRex", _server.Url,
                "tap new_rewards_skip_button", "tap welcome_sign_in_button", "type sign_in_email_edittext ann@example.com",
                "type sign_in_password_edittext Secret123!", "tap sign_in_button", "tap hamburgerButton",
                "tap side_bar_menu_faq_button", "tap side_bar_menu_do_not_sell_info_button");

            // Both links must appear as "# external:" lines carrying the VIEW intent action and
            // URL; the two lines may appear in any order.
            Assert.Contains("# external: android.intent.action.VIEW https://brilarex.example.com/faq", output);
            Assert.Contains("# external: android.intent.action.VIEW https://brilarex.example.com/do-not-sell", output);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// Sign-in's forgot-password button opens the reset dialog, which stays open on an empty e-mail and closes
        /// once the reset mail for a given one is requested.
        /// </summary>
        [Fact]
        public async Task Forgot_password_is_reached_from_sign_in()
        {
            // No account is seeded in this test, so the reset is requested for an e-mail the
            // server has no user for.
            var output = await AppHost.RunAsync("BrilaRex", _server.Url,
                "tap new_rewards_skip_button", "tap welcome_sign_in_button", "tap sign_in_forgot_password_button",
                "tap forgotPasswordSubmit", "type forgotPasswordEmailInputEditText ann@example.com", "tap forgotPasswordSubmit");

            // [^2..] takes the last two screens: the dialog must have been shown, and the run must
            // end back on SignInActivity.
            Assert.Equal(new[] { "ForgotPasswordDialogFragment", "SignInActivity" }, AppHost.Screens(output)[^2..]);
            // Also fails if the output reports a step whose view id could not be found.
            Assert.DoesNotContain("no view with id", output);
            Assert.DoesNotContain("# error", output);
        }
    
        /// <summary>A user whose default location is Main Street picks it to order and goes on without "Set as favourite?".</summary>
        [Fact]
        public async Task Favourite_location_is_not_offered_as_favourite_again()
        {
            // The default location is set on the seeded user before the app starts.
            _server.Store.SignUp("brilarex", "ann@example.com", "Secret123!").DefaultLocationId = 101;

            var output = await AppHost.RunAtAsync("BrilaRex", _server.Url, "39.7817,-89.6501",
                "tap new_rewards_skip_button", "tap welcome_sign_in_button", "type sign_in_email_edittext ann@example.com",
                "type sign_in_password_edittext Secret123!", "tap sign_in_button", "tap startOrderBtn", "item order_type_recycler_view 0",
                "screen", "item location_list_locations_recycler_view 1", "screen");

            // The section header shows the default location is listed under the favourite heading.
            Assert.Contains("location_list_section_header_title_text_view TextView \"Favorite location\"", output);
            // The last two distinct screens must be LocationsActivity then PickupOptionsActivity;
            // a favourite dialog in between would break this, and the script never taps its cancel
            // button.
            Assert.Equal(new[] { "LocationsActivity", "PickupOptionsActivity" }, AppHost.Screens(output).Distinct().TakeLast(2));
            Assert.DoesNotContain("# error", output);
        }
    
        /// <summary>Menu, opened as the side bar's root, reopens the side bar from its toolbar's hamburger item.</summary>
        [Fact]
        public async Task Menu_reopens_the_side_bar()
        {
            _server.Store.SignUp("brilarex", "ann@example.com", "Secret123!");

            // The hamburger is tapped twice: once after sign-in and once from the menu's toolbar.
            var output = await AppHost.RunAsync("BrilaRex", _server.Url,
                "tap new_rewards_skip_button", "tap welcome_sign_in_button", "type sign_in_email_edittext ann@example.com",
                "type sign_in_password_edittext Secret123!", "tap sign_in_button", "tap hamburgerButton",
                "tap side_bar_menu_our_menu_button", "tap hamburgerButton", "tap side_bar_menu_rewards_button");

            // Both toolbar titles must appear, so the second hamburger tap must have reopened the
            // side bar and led to rewards.
            Assert.Contains("custom_appbar_toolbar_title TextView \"Menu title text\"", output);
            Assert.Contains("custom_appbar_toolbar_title TextView \"Rewards title text\"", output);
            Assert.DoesNotContain("no view with id", output);
            Assert.DoesNotContain("# error", output);
        }
    }
}
