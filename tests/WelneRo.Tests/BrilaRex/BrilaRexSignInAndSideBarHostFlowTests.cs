using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public sealed class BrilaRexSignInAndSideBarHostFlowTests : IAsyncLifetime
    {
        private PlatformServer _server;

        public async Task InitializeAsync() => _server = await PlatformServerApp.StartAsync();

        public async Task DisposeAsync() => await _server.DisposeAsync();

        /// <summary>The side bar's FAQ and do-not-sell entries open their external links.</summary>
        [Fact]
        public async Task Side_bar_links_open_their_urls()
        {
            _server.Store.SignUp("brilarex", "ann@example.com", "Secret123!");

            var output = await AppHost.RunAsync("BrilaRex", _server.Url,
                "tap new_rewards_skip_button", "tap welcome_sign_in_button", "type sign_in_email_edittext ann@example.com",
                "type sign_in_password_edittext Secret123!", "tap sign_in_button", "tap hamburgerButton",
                "tap side_bar_menu_faq_button", "tap side_bar_menu_do_not_sell_info_button");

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
            var output = await AppHost.RunAsync("BrilaRex", _server.Url,
                "tap new_rewards_skip_button", "tap welcome_sign_in_button", "tap sign_in_forgot_password_button",
                "tap forgotPasswordSubmit", "type forgotPasswordEmailInputEditText ann@example.com", "tap forgotPasswordSubmit");

            Assert.Equal(new[] { "ForgotPasswordDialogFragment", "SignInActivity" }, AppHost.Screens(output)[^2..]);
            Assert.DoesNotContain("no view with id", output);
            Assert.DoesNotContain("# error", output);
        }
    }
}
