using System.Linq;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexStartTests
    {
        /// <summary>
        /// The application class runs its bootstrappers; on a fresh device the entry view model
        /// shows what is new in this version first, and its action goes on to the side bar, whose
        /// home content is the welcome list with the sign-in choices for a guest.
        /// </summary>
        [Fact]
        public async Task Fresh_start_shows_new_features_then_welcome()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("Mitenex", server.Url, "tap actionButton");

            Assert.Equal(new[] { "NewFeaturesActivity", "SideBarActivity" }, AppHost.Screens(output));
            Assert.Contains("signUpButton", output);
            Assert.DoesNotContain("# error", output);
        }
    }
}
