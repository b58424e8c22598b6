/*
 * Runs the app through AppHost against a server in this process. The script opens the side bar and
 * taps the FAQ and privacy policy buttons, then checks the output for the external VIEW intent
 * each tap launched.
 */
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexSideBarLinksTests
    {
        /// <summary>The side bar's FAQ and privacy policy buttons open their pages in the browser.</summary>
        [Fact]
        public async Task Side_bar_links_open_their_pages()
        {
            await using var server = await PlatformServerApp.StartAsync();

            // The side bar is opened again before each link button is tapped.
            var output = await AppHost.RunAsync("Mitenex", server.Url,
                "tap actionButton", "screen", "tap hamburgerMenu", "tap faqsButton", "tap hamburgerMenu", "tap privacyPolicyButton");

            // A launched link is logged as an "# external:" line carrying the Android action and
            // the target address, which is the text matched here.
            Assert.Contains("# external: android.intent.action.VIEW https://www.example.com/faq", output);
            Assert.Contains("# external: android.intent.action.VIEW https://www.example.com/privacy-policy", output);
            Assert.DoesNotContain("# error", output);
        }
    }
}
