using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.ZalnoRel
{
    public class ZalnoRelStartTests
    {
        /// <summary>
        /// The application class runs its bootstrappers, the launcher's entry view model finds no
        /// session on a fresh device and sends the user to the welcome screen with its sign-in choices.
        /// </summary>
        [Fact]
        public async Task Fresh_start_lands_on_welcome()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("ZalnoRel", server.Url);

            Assert.Equal("WelcomeActivity", AppHost.Screens(output).LastOrDefault());
            Assert.Contains("continue_as_guest_button", output);
            Assert.DoesNotContain("# error", output);
        }
    }
}
