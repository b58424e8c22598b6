using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using Xunit;

namespace WelneRo.Tests.Apps
{
    public class MaintenanceScreenTests
    {
        /// <summary>
        /// With the backend set to answer 503 (maintenance), the app opens the maintenance screen at start, with its
        /// title, the server's message and the refresh button.
        /// </summary>
        [Fact]
        public async Task App_started_while_the_backend_is_in_maintenance_shows_the_maintenance_screen()
        {
            await using var server = await PlatformServerApp.StartAsync(settings: new[] { "--WELNERO_MAINTENANCE", "true" });

            var output = await AppHost.RunAsync("Mitenex", server.Url, "screen");

            Assert.Equal("MaintenanceActivity", AppHost.Screens(output).Last());
            Assert.Contains("empty_state_title_text_view TextView \"Maintenance\"", output);
            Assert.Contains("empty_state_description_text_view TextView \"The service is down for maintenance.\"", output);
            Assert.Contains("empty_state_action_button Button \"Refresh\"", output);
            Assert.DoesNotContain("# error", output);
        }
    }
}
