using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    /// <summary>Framework screens the seeded member reaches from the side bar, each started from the app's launcher.</summary>
    public class MitenexFrameworkScreensHostFlowTests
    {
        private static async Task<string> SignedInAsync(params string[] commands)
        {
            await using var server = await PlatformServerApp.StartAsync();
            return await AppHost.RunAsync("Mitenex", server.Url, new[]
            {
                "tap actionButton", "tap loginButton", "type EmailEditTextLayout/custom_field_edit_text member@mitenex.test",
                "type PasswordEditTextLayout/custom_field_edit_text Member123!", "tap LoginButton", "screen",
            }.Concat(commands).ToArray());
        }

        /// <summary>
        /// From profile and settings the toolbar's menu item reopens the side bar, whose favourites and recents
        /// item opens Recents &amp; Favorites with its two tabs and its order bar.
        /// </summary>
        [Fact]
        public async Task Member_goes_from_profile_back_to_the_side_bar_and_to_recents_and_favorites()
        {
            var output = await SignedInAsync("tap hamburgerMenu", "tap profileAndSettingsButton", "screen",
                "tap profile_toolbar/hamburgerMenu", "tap favoritesAndRecentsButton", "screen");

            var screen = output.Split("== ").Last();
            Assert.Contains("recents_favorites_tabs_recycler_view", screen);
            Assert.Contains("cell_recents_favorites_name_textview TextView \"Recent orders title\"", screen);
            Assert.Contains("recents_favorites_location_bar FrameLayout\n        order_bar_location_action_text_view", screen);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// The rewards screen shows the member's points banked as dollars beside the rest toward the next threshold;
        /// redeeming asks for an amount when none is typed, and $5 redeemed leave $35 of the $40 banked.
        /// </summary>
        [Fact]
        public async Task Member_redeems_banked_dollars_once_an_amount_is_typed()
        {
            var output = await SignedInAsync("tap hamburgerMenu", "tap myRewardsButton", "screen", "tap vw_rewards_redeemrewards_button",
                "screen", "tap manual_entering_reward_redeem_button", "screen", "type text_input_edit_text 5",
                "tap manual_entering_reward_redeem_button", "back", "screen");

            Assert.Contains("amountTextView TextView \"$40\"", output);
            Assert.Contains("pointsCountTextView TextView \"50 of 100 points", output);
            Assert.Contains("text_input_layout_error_message_text_view TextView \"Validation required message\"", output);
            var rewards = output.Split("== ").Last();
            Assert.Contains("amountTextView TextView \"$35\"", rewards);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>An offer code that matches no receipt is refused with the screen's error.</summary>
        [Fact]
        public async Task Member_enters_an_unknown_offer_code()
        {
            var output = await SignedInAsync("tap hamburgerMenu", "tap myRewardsButton", "screen", "tap vw_rewards_offers_addreward_button",
                "screen", "type scan_barcode_barcode_text_input_layout/text_input_edit_text 999999", "tap scan_barcode_continue_button", "screen");

            var scan = output.Split("== ").Last();
            Assert.StartsWith("ScanBarcodeActivity", scan);
            Assert.Contains("in_app_error_notification_message_text_view", scan);
            Assert.DoesNotContain("# error", output);
        }
    }
}
