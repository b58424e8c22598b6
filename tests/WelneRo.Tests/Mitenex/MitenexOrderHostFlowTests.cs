using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexOrderHostFlowTests
    {
        /// <summary>
        /// A guest asks for the menu from the welcome list: the core menu from the backend (its
        /// categories and its combo) fills the list under the header.
        /// </summary>
        [Fact]
        public async Task Guest_views_the_menu_from_welcome()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("Mitenex", server.Url,
                "tap actionButton",
                "screen",
                "tap viewMenuButton",
                "screen");

            Assert.Equal("SideBarActivity", AppHost.Screens(output)[^1]);
            Assert.Contains("tv_welcomeTitle TextView \"Coffee\"", output);
            Assert.Contains("tv_welcomeTitle TextView \"Coffee and pastry\"", output);
            Assert.DoesNotContain("# error", output);
        }
    }
}
