using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Xunit;

namespace WelneRo.Tests.Apps
{
    public class MaintenanceScreenTests
    {
        /// <summary>
        /// With every backend call answered 503, the app opens the maintenance screen at start, with its title,
        /// the server's message and the refresh button.
        /// </summary>
        [Fact]
        public async Task App_started_while_the_backend_is_in_maintenance_shows_the_maintenance_screen()
        {
            var builder = WebApplication.CreateSlimBuilder(new[] { "--urls", "http://127.0.0.1:0" });
            builder.Logging.ClearProviders();
            await using var app = builder.Build();
            app.Run(context =>
            {
                context.Response.StatusCode = 503;
                return context.Response.WriteAsJsonAsync(new { code = "maintenance", message = "Back soon" });
            });
            await app.StartAsync();

            var output = await AppHost.RunAsync("Mitenex", app.Urls.First(), "screen");

            Assert.Equal("MaintenanceActivity", AppHost.Screens(output).Last());
            Assert.Contains("empty_state_title_text_view TextView \"Maintenance\"", output);
            Assert.Contains("empty_state_description_text_view TextView \"Back soon\"", output);
            Assert.Contains("empty_state_action_button Button \"Refresh\"", output);
            Assert.DoesNotContain("# error", output);
        }
    }
}
