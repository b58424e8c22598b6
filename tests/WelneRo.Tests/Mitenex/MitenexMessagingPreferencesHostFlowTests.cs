/*
 * Drives the Mitenex app end to end through AppHost against a platform server running in this
 * process. A member is first created by posting to the sign-up endpoint. The scripted session then
 * signs in, opens messaging preferences and toggles the e-mail switch. AppHost returns the text of
 * every "screen" dump, and the test splits that text to compare the switch before and after the
 * tap, then checks the user stored on the server.
 */
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexMessagingPreferencesHostFlowTests
    {
        /// <summary>
        /// A signed-in member opens the framework's messaging preferences from profile and settings: the
        /// e-mail item shows, loaded off; switching it on saves it to the backend and confirms.
        /// </summary>
        [Fact]
        public async Task Member_switches_email_notifications_on()
        {
            // await using disposes the server when the test ends, even when an assertion fails.
            await using var server = await PlatformServerApp.StartAsync();
            using var http = new HttpClient();
            (await http.PostAsync(server.Url + "mitenex/mobile/api/v1/users/SignUp", new StringContent(
                "{\"email\":\"ann@example.com\",\"password\":\"Secret123!\",\"userInformation\":{\"firstName\":\"Ann\",\"lastName\":\"Lee\",\"phone\":\"5551234567\"}}",
                Encoding.UTF8, "application/json"))).EnsureSuccessStatusCode();

            // Each string is one scripted step: a tap on an id, typing text into a field path, or
            // "screen" to dump the current view. The steps run in the order given, as a user would
            // perform them.
            var output = await AppHost.RunAsync("Mitenex", server.Url, "tap actionButton", "tap loginButton",
                "type EmailEditTextLayout/custom_field_edit_text ann@example.com",
                "type PasswordEditTextLayout/custom_field_edit_text Secret123!", "tap LoginButton", "screen",
                "tap hamburgerMenu", "tap profileAndSettingsButton", "tap profile_messaging_preferences_navigationbutton", "screen",
                "tap messaging_preferences_email/messaging_preferences_item_switch", "screen");

            // Screens are split on the "== " marker. The first screen that mentions the switch is
            // the preferences screen as it first loaded, and the last screen is the one after the
            // tap.
            var screens = output.Split("== ");
            Assert.Contains("messaging_preferences_item_switch Switch unchecked", screens.First(screen => screen.Contains("messaging_preferences_item_switch")));
            Assert.Contains("messaging_preferences_item_switch Switch checked", screens[^1]);
            Assert.Contains("\"User notification email notifications enabled\"", screens[^1]);
            // Reads the server's store directly to show the change was saved on the backend, not
            // only displayed.
            Assert.True(server.Store.Users.Single(u => u.Email == "ann@example.com").EmailNotifications);
            // Any "# error" line in the app's output fails the test, even when the asserted
            // screens look right.
            Assert.DoesNotContain("# error", output);
        }
    }
}
