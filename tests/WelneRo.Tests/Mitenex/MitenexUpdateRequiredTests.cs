using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexUpdateRequiredTests
    {
        /// <summary>
        /// A backend that takes only a newer app (its minimum version setting) answers 426 (update required) to the
        /// app's first brand call, which opens the update-required screen, whose button opens the app's store page.
        /// </summary>
        [Fact]
        public async Task Update_required_answer_opens_the_store_page()
        {
            await using var server = await PlatformServerApp.StartAsync(settings: new[] { "--WELNERO_MIN_APP_VERSION", "2" });

            var output = await AppHost.RunAsync("Mitenex", server.Url, "tap actionButton", "tap update_required_open_app_store_page_button");

            Assert.True(System.Array.IndexOf(AppHost.Screens(output), "UpdateRequiredActivity") >= 0, output);
            Assert.Contains("market://details?id=com.example.rewards", output);
            Assert.True(!output.Contains("# error"), output);
        }
    }
}
