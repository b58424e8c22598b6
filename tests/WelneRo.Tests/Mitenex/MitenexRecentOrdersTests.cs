using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexRecentOrdersTests
    {
        /// <summary>
        /// The seeded member signs in and opens the Recents tab: her two past orders are listed with their
        /// products and subtotals; reordering the latest puts its Latte and Croissant into the basket.
        /// </summary>
        [Fact]
        public async Task Member_reorders_a_recent_order()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("Mitenex", server.Url,
                "tap actionButton", "tap loginButton",
                "type EmailEditTextLayout/custom_field_edit_text member@mitenex.test",
                "type PasswordEditTextLayout/custom_field_edit_text Member123!",
                "tap LoginButton", "screen", "tap sbtn_welcome_recents", "screen",
                "tap cell_recent_order_reorder_button", "screen", "tap button_stack_secondary_button", "screen");

            Assert.Contains("cell_recent_order_subtotal_cost_textview TextView \"$7.25\"", output);
            Assert.Contains("cell_recent_order_product_name_textview TextView \"Americano\"", output);
            var basket = output.Substring(output.LastIndexOf("== "));
            Assert.StartsWith("== OrderReviewActivity", basket);
            Assert.Contains("order_product_customization_description_title_textview TextView \"Latte\"", basket);
            Assert.Contains("order_product_customization_description_title_textview TextView \"Croissant\"", basket);
            Assert.DoesNotContain("# error", output);
        }
    }
}
