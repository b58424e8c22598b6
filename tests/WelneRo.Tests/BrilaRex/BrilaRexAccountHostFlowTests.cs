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
        /// Welcome -> create account -> the sign-up form (reCAPTCHA token validated, account created)
        /// leads to onboarding; on a fresh device the same account signs in and reaches the main screen.
        /// </summary>
        [Fact]
        public async Task Sign_up_then_sign_in_with_that_account()
        {
            var signUp = await AppHost.RunAsync("BrilaRex", _server.Url,
                "tap new_rewards_skip_button", "tap welcome_create_account_button", "tap buttonSignUp",
                "type sign_up_firstname_edittext Ann", "type sign_up_lastname_edittext Lee",
                "type sign_up_phonenumber_edittext 2175550199", "type sign_up_email_edittext ann@example.com",
                "type sign_up_password_edittext Secret123!", "type sign_up_confirm_password_edittext Secret123!",
                "tap sign_up_accept_terms_checkbox", "tap sign_up_button");

            Assert.Equal(new[] { "NewRewardsActivity", "WelcomeActivity", "CreateAccountActivity", "SignUpActivity", "OnboardingActivity" },
                AppHost.Screens(signUp).Distinct());
            Assert.DoesNotContain("# error", signUp);

            var signIn = await AppHost.RunAsync("BrilaRex", _server.Url,
                "tap new_rewards_skip_button", "tap welcome_sign_in_button",
                "type sign_in_email_edittext ann@example.com", "type sign_in_password_edittext Secret123!", "tap sign_in_button");

            Assert.Equal(new[] { "NewRewardsActivity", "WelcomeActivity", "SignInActivity", "SideBarHostActivity" }, AppHost.Screens(signIn).Distinct());
            Assert.Contains("hamburgerButton", signIn);
            Assert.DoesNotContain("# error", signIn);
        }
    }
}
