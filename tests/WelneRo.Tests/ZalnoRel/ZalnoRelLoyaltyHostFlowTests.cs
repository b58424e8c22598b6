/*
 * Starts a stub platform server and runs the ZalnoRel app host against it with a script of taps,
 * typing and screen dumps. The test then checks the trail of screens and the printed output for
 * the loyalty-points migration path.
 */
using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    public class ZalnoRelLoyaltyHostFlowTests
    {
        /// <summary>
        /// The seeded member whose points can migrate opens the migration from the account screen, completes it with
        /// the code sent (an empty code first is refused), and from the rewards tab opens the points description.
        /// </summary>
        [Fact]
        public async Task Member_migrates_loyalty_points_and_opens_the_points_description()
        {
            // await using disposes the server when the test ends, even if an assertion fails.
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("ZalnoRel", server.Url,
                "tap first_authorization_option_button", "type emailEditText migrate@zalnorel.test", "type passwordEditText Member123!",
                "tap loginButton", "screen", "tap home_account_button", "screen", "tap migrate_rewards_link_textview", "screen",
                "tap migration_loyalty_point_button", "screen", "tap MigrationLoyaltyPointVerify_CompleteButton", "screen", "tap Button1",
                "type MigrationLoyaltyPointVerify_VerifycationCodeEditText 482913", "tap MigrationLoyaltyPointVerify_CompleteButton", "screen",
                "tap migration_loyalty_point_success_button", "screen", "tap mOrderNav_btn_rewards", "screen",
                "tap rewardInfoFieldReceiptView/info_field_with_navigate_link_text_view", "screen");

            var screens = AppHost.Screens(output);
            // Entries equal to the one before them are dropped, and index 0 is always dropped.
            // Everything before the first AccountActivity is skipped, so the login steps are not
            // compared. The AlertDialog between the two verify screens comes from the empty code
            // being refused.
            Assert.Equal(new[] { "AccountActivity", "MigrationLoyaltyPointActivity", "MigrationLoyaltyPointVerifyActivity", "AlertDialog",
                    "MigrationLoyaltyPointVerifyActivity", "MigrationLoyaltyPointSuccessActivity", "MainActivity", "PointsDescriptionActivity" },
                screens.Where((s, i) => i > 0 && screens[i - 1] != s).SkipWhile(s => s != "AccountActivity").ToArray());
            // This is the message the dialog shows when completion is tapped with no code typed.
            Assert.Contains("Message TextView \"Exception verify migration loyalty points failed.\"", output);
            // Any error line in the host output fails the test, even if the screens matched.
            Assert.DoesNotContain("# error", output);
        }
    }
}
