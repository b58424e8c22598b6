using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Android
{
    public class LinksAndPushHostTests
    {
        /// <summary>
        /// A rewards link opened while ZalnoRel shows its menu goes through the entry activity's VIEW intent and
        /// the app's deep-link handler to the main screen's rewards page.
        /// </summary>
        [Fact]
        public async Task A_link_opens_the_screen_it_names()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("ZalnoRel", server.Url, "tap continue_as_guest_button", "link https://zalnorel.example/rewards");

            var last = output.Substring(output.LastIndexOf("== "));
            Assert.StartsWith("== MainActivity", last);
            Assert.Contains("rewardFooterView", last);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// A special-offer link opens, for the signed-in member, the details of that offer among the member's offers, with
        /// its name; an id that is no offer opens the rewards screen with no details.
        /// </summary>
        [Theory]
        [InlineData("BrilaRex", new[] { "tap new_rewards_skip_button", "tap welcome_sign_in_button",
            "type sign_in_email_edittext member@brilarex.test", "type sign_in_password_edittext Member123!", "tap sign_in_button" })]
        [InlineData("Mitenex", new[] { "tap actionButton", "tap loginButton", "type EmailEditTextLayout/custom_field_edit_text member@mitenex.test",
            "type PasswordEditTextLayout/custom_field_edit_text Member123!", "tap LoginButton" })]
        public async Task A_special_offer_link_opens_the_members_offer(string app, string[] signIn)
        {
            await using var server = await PlatformServerApp.StartAsync();
            var site = "link https://" + app.ToLowerInvariant() + ".example/special-offer?id=";

            var output = await AppHost.RunAsync(app, server.Url, signIn.Concat(new[] { site + "1", "back", site + "99" }).ToArray());

            var screens = AppHost.Screens(output);
            Assert.Single(screens, screen => screen == "RewardDetailsActivity");
            Assert.Contains("reward_details_name_text_view TextView \"Free drink\"", output);
            Assert.StartsWith("SideBar", screens.Last());
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// A pushed message is posted as a notification by the app's messaging service; tapped after the app was
        /// closed, it opens the app at its start.
        /// </summary>
        [Fact]
        public async Task A_pushed_message_shows_a_notification_whose_tap_opens_the_closed_app()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("ZalnoRel", server.Url, "push n=7 title=Free fries payload=Today only", "back", "notification 0");

            Assert.Contains("# notification 0: Free fries — Today only", output);
            Assert.Equal(new[] { "WelcomeActivity", "WelcomeActivity", "(no screen)", "WelcomeActivity" }, AppHost.Screens(output));
            Assert.DoesNotContain("# error", output);
        }
    }
}
