using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexUpdateRequiredTests
    {
        /// <summary>
        /// A backend that answers 426 (update required) to the menu opens the update-required
        /// screen, whose button opens the app's store page.
        /// </summary>
        [Fact]
        public async Task Update_required_answer_opens_the_store_page()
        {
            var server = PlatformServerApp.Build(new[] { "--urls", "http://127.0.0.1:0" }, quiet: true);
            server.App.Use((Microsoft.AspNetCore.Http.HttpContext context, System.Func<Task> next) =>
            {
                if (!context.Request.Path.Value!.Contains("/menu/"))
                    return next();
                context.Response.StatusCode = 426;
                return Task.CompletedTask;
            });
            await server.App.StartAsync();
            await using var _ = server;

            var output = await AppHost.RunAsync("Mitenex", server.Url,
                "tap actionButton", "tap viewMenuButton", "tap update_required_open_app_store_page_button");

            Assert.True(System.Array.IndexOf(AppHost.Screens(output), "UpdateRequiredActivity") >= 0, output);
            Assert.Contains("market://details?id=com.example.rewards", output);
            Assert.True(!output.Contains("# error"), output);
        }
    }
}
