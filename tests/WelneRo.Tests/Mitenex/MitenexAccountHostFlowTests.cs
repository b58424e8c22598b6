using System.Linq;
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
        /// list and the side bar's welcome list no longer offers sign-in or sign-up.
        /// </summary>
        [Fact]
        public async Task Sign_up_then_sign_in_on_a_fresh_start()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var signUp = await AppHost.RunAsync("Mitenex", server.Url,
                "tap actionButton",
                "tap signUpButton",
                "type FirstNameEditTextView/custom_field_edit_text Ann",
                "type LastNameEditTextView/custom_field_edit_text Lee",
                "type EmailEditTextView/custom_field_edit_text ann@example.com",
                "type PhoneNumberEditTextView/custom_field_edit_text 5551234567",
                "type PasswordEditTextView/custom_field_edit_text Secret123!",
                "type ConfirmPasswordEditTextView/custom_field_edit_text Secret123!",
                "tap AcceptTermsCheckBox",
                "tap CreateAccountButton");

            Assert.Equal(new[] { "NewFeaturesActivity", "SideBarActivity", "SignUpActivity", "PreferredLocationActivity" },
                AppHost.Screens(signUp).Distinct());
            Assert.DoesNotContain("# error", signUp);

            var signIn = await AppHost.RunAsync("Mitenex", server.Url,
                "tap actionButton",
                "tap loginButton",
                "type EmailEditTextLayout/custom_field_edit_text ann@example.com",
                "type PasswordEditTextLayout/custom_field_edit_text Secret123!",
                "tap LoginButton");

            Assert.Equal(new[] { "NewFeaturesActivity", "SideBarActivity", "LoginActivity", "SideBarActivity" },
                AppHost.Screens(signIn).Where((screen, i) => i == 0 || screen != AppHost.Screens(signIn)[i - 1]));
            var welcome = signIn.Substring(signIn.LastIndexOf("== "));
            Assert.DoesNotContain("loginButton", welcome);
            Assert.Contains("startOrderButton", welcome);
            Assert.DoesNotContain("# error", signIn);
        }
    }
}
