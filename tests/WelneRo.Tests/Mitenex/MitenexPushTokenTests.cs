/*
 * Checks push token handling. A token received before sign-in must be sent to the server once the
 * member signs in, and a 401 from the token endpoint must surface as
 * UnauthorizedResponseException. The first test builds the server itself rather than calling
 * StartAsync, so it can add request-logging middleware before the server starts.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Mitenex.Platform.Client.PushNotifications;
using WelneRo.Mitenex.Platform.Client.Services;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexPushTokenTests
    {
        /// <summary>The push token the device hands the app on its first start, as a guest, is sent once the member signs in.</summary>
        [Fact]
        public async Task Token_from_before_sign_in_is_sent_on_sign_in()
        {
            // A concurrent queue is used because the middleware records paths on server threads
            // while the test reads them afterwards.
            var paths = new ConcurrentQueue<string>();
            // Port 0 lets the operating system pick a free port, so Url is only known after the
            // server starts.
            var server = PlatformServerApp.Build(new[] { "--urls", "http://127.0.0.1:0" }, quiet: true);
            // Added before StartAsync, so this middleware sees every request path. Calling next
            // passes each request on to the server's own endpoints.
            server.App.Use((HttpContext context, Func<Task> next) => { paths.Enqueue(context.Request.Path); return next(); });
            await server.App.StartAsync();
            // The discard ties the server's disposal to the end of the test.
            await using var _ = server;

            var output = await AppHost.RunAsync("Mitenex", server.Url, "tap actionButton", "screen", "tap loginButton",
                "type EmailEditTextLayout/custom_field_edit_text member@mitenex.test",
                "type PasswordEditTextLayout/custom_field_edit_text Member123!", "tap LoginButton", "screen");

            // The path appears only if the app posted its token to the server, which must have
            // happened by the end of the login steps.
            Assert.Contains("/mitenex/mobile/api/v1/profile/UpdatePushNotificationTokens", paths);
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>The token re-send refused for an expired session (401) is reported as unauthorized, as the other calls are.</summary>
        [Fact]
        public async Task Token_refused_as_unauthorized_is_mapped()
        {
            await using var server = await PlatformServerApp.StartAsync();
            // The client is built on a plain handler with no signed-in session, so the token call
            // reaches the server unauthenticated. The server's 401 must then come back as
            // UnauthorizedResponseException.
            var client = new PushNotificationsClient(new PlatformClient(new Uri(server.Url), new HttpClientHandler()).PlatformService);

            await Assert.ThrowsAsync<UnauthorizedResponseException>(() =>
                client.UpdatePushNotificationTokensAsync(new PushNotificationTokens(null, "token")));
        }
    }
}
