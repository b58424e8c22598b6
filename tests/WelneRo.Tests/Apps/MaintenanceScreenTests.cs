using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.HealthCheck;
using WelneRo.Framework.Localization;
using WelneRo.Framework.Maintenance.Views;
using WelneRo.Framework.Navigation;
using WelneRo.Framework.Views;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.ViewModels;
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

        /// <summary>
        /// Recreated without its parameters, the maintenance screen shows the default maintenance message and its
        /// refresh button instead of failing.
        /// </summary>
        [Fact]
        public void Maintenance_screen_recreated_without_parameters_shows_the_default_message()
        {
            var viewModel = new MaintenanceViewModel(
                LocationsAndRewardsTests.Fake<IHealthCheckService>.Create(),
                LocationsAndRewardsTests.Fake<IFrameworkNavigationService>.Create(),
                new EmptyStateFactory(),
                LocationsAndRewardsTests.Fake<IOperationFactory>.Create());

            viewModel.Initialize(null, true);

            Assert.Equal(CoreStrings.Maintenance_Error, viewModel.EmptyStateViewModel.Description);
            Assert.Equal("Refresh", viewModel.EmptyStateViewModel.ActionTitle);
        }
    }
}
