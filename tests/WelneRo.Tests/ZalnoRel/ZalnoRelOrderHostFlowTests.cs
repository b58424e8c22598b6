using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    public class ZalnoRelOrderHostFlowTests
    {
        /// <summary>
        /// A guest chooses pick-up on the main screen and the app's navigation opens the location map
        /// with its search bar and store list.
        /// </summary>
        [Fact]
        public async Task Guest_pickup_opens_the_location_picker()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("ZalnoRel", server.Url,
                "tap continue_as_guest_button", "tap pickUpButton", "screen");

            var screens = AppHost.Screens(output);
            Assert.Equal(new[] { "WelcomeActivity", "MainActivity", "MapActivity" }, screens.Distinct().ToArray());
            Assert.Contains("StoreListRecyclerView", output);
            Assert.DoesNotContain("# error", output);
        }
    }
}
