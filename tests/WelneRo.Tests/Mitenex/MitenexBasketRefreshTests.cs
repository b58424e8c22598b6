/*
 * Counts how often the stub platform server is asked for unvalidated checkout info while the
 * Mitenex app runs a scripted guest session. It also checks that the final basket screen shows two
 * Latte lines.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexBasketRefreshTests
    {
        /// <summary>
        /// The guest opens the basket, goes back to the menu, opens it again and duplicates the Latte:
        /// the change reads the checkout info once (a basket left earlier no longer refetches it), and
        /// the basket shows both lines.
        /// </summary>
        [Fact]
        public async Task Duplicate_reads_the_checkout_once()
        {
            // Concurrent, because server request threads add entries while the test reads them
            // afterwards.
            var reads = new ConcurrentQueue<string>();
            // Port 0 lets the OS pick a free port, which is why the app is given server.Url rather
            // than a fixed address.
            var server = PlatformServerApp.Build(new[] { "--urls", "http://127.0.0.1:0" }, quiet: true);
            server.App.Use((HttpContext context, Func<Task> next) =>
            {
                // Only GetCheckoutInfo requests with validate=false are recorded; every request
                // still goes on to the next handler.
                if (context.Request.Path.Value!.Contains("GetCheckoutInfo") && context.Request.Query["validate"] == "false")
                {
                    reads.Enqueue(context.Request.Path);
                }
                return next();
            });
            await server.App.StartAsync();
            await using var _ = server;

            var output = await AppHost.RunAtAsync("Mitenex", server.Url, "39.7817,-89.6501", MitenexProductDetailsTests.ToCoffee.Concat(new[]
            {
                "item submenu_recycler_view 1", "screen", "tap menu__product_details__bar__apply",
                "tap basket_basket_button", "screen", "tap button_stack_secondary_button", "screen",
                "tap order_review_add_items_button", "screen",
                "tap basket_basket_button", "screen", "tap button_stack_secondary_button", "screen",
                "tap order_product_operations_duplicate_button", "screen",
            }).ToArray());

            // The last "== " header starts the final screen dump.
            var basket = output.Substring(output.LastIndexOf("== "));
            Assert.StartsWith("== OrderReviewActivity", basket);
            // Split yields one more piece than there are matches, so two Latte titles give three
            // pieces, minus one is 2.
            Assert.Equal(2, basket.Split("title_textview TextView \"Latte\"").Length - 1);
            Assert.Single(reads);
            Assert.DoesNotContain("# error", output);
        }
    }
}
