using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    public sealed class BrilaRexStartTests : IAsyncLifetime
    {
        private PlatformServer _server;

        public async Task InitializeAsync() => _server = await PlatformServerApp.StartAsync();

        public async Task DisposeAsync() => await _server.DisposeAsync();

        /// <summary>
        /// The application class runs its bootstrappers and the launcher's entry view model, on the
        /// first launch of the version, shows the new rewards introduction; skipping it without a
        /// session leads to welcome, and skipping welcome signs a guest in and opens the main screen
        /// with home.
        /// </summary>
        [Fact]
        public async Task Fresh_start_shows_new_rewards_then_welcome_then_home()
        {
            var output = await AppHost.RunAsync("BrilaRex", _server.Url, "tap new_rewards_skip_button", "tap welcome_skip_button");

            Assert.Equal(new[] { "NewRewardsActivity", "WelcomeActivity", "SideBarHostActivity" }, AppHost.Screens(output).Distinct());
            Assert.Contains("new_rewards_items_container", output);
            Assert.Contains("hamburgerButton", output);
            Assert.DoesNotContain("# error", output);
        }
    }
}
