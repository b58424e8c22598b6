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
        /// Through the host: welcome -> sign-up type -> sign-up form (birthday from the date picker) -> onboarding -> main;
        /// then, on a fresh device, welcome -> sign in with the account just made -> main.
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
                "tap button_onboarding_intro_maybe_later");

            Assert.Equal(
                new[] { "WelcomeActivity", "AuthorizationTypeActivity", "SignUpActivity", "FrameworkDatePickerFragment", "OnboardingIntroActivity", "MainActivity" },
                AppHost.Screens(signUp).Distinct().ToArray());
            Assert.Contains("\"Welcome sign in button.\"", signUp);
            Assert.DoesNotContain("# error", signUp);

            var signIn = await AppHost.RunAsync("ZalnoRel", server.Url,
                "tap first_authorization_option_button",
                "type emailEditText ann@example.com",
                "type passwordEditText Secret123!",
                "tap loginButton",
                "screen");

            Assert.Equal(new[] { "WelcomeActivity", "LoginActivity", "MainActivity" }, AppHost.Screens(signIn).Distinct().ToArray());
            Assert.Contains("\"Home welcome username template text: Ann.\"", signIn);
            Assert.DoesNotContain("# error", signIn);
        }
    }
}
