using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexStartTests
    {
        /// <summary>
        /// The application class runs its bootstrappers; on a fresh device the entry view model
        /// shows what is new in this version first, and its action goes on to the side bar, whose
        /// home content is the welcome list with the sign-in choices for a guest.
        /// </summary>
        [Fact]
        public async Task Fresh_start_shows_new_features_then_welcome()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("Mitenex", server.Url, "tap actionButton");

            Assert.Equal(new[] { "NewFeaturesActivity", "SideBarActivity" }, AppHost.Screens(output));
            Assert.Contains("signUpButton", output);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// A guest signs up from the welcome list: the filled form registers the account with the
        /// backend and the app goes on to choosing the preferred location.
        /// </summary>
        [Fact]
        public async Task Sign_up_from_welcome_goes_on_to_the_preferred_location()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("Mitenex", server.Url,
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

            Assert.Equal("PreferredLocationActivity", AppHost.Screens(output).Last());
            Assert.Contains("SignUpActivity", AppHost.Screens(output));
        }
    }
}
