/*
 * Two platform checks. The first registers the default network dependencies with an
 * ISslPinningService that returns no configs and points WELNERO_BACKEND_URL at a locally started
 * platform server. It sends a request for a fixed absolute URL through the handler from
 * CreateForPlatform and asserts the request ended at the server's authority with the path
 * unchanged. The second checks that FrameworkLogging.SetUser hands the user id to AppCenter as a
 * string, or null.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using FlexiMvvm.DependencyInjection;
using Microsoft.AppCenter;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Network;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.SslPinning;
using WelneRo.Stubs.PlatformServer;
using Xunit;

namespace WelneRo.Tests.Android
{
    /// <summary>
    /// xUnit runs classes that share this collection name one at a time, so no other test can
    /// overwrite the variable while a request is in flight.
    /// </summary>
    [Collection("WELNERO_BACKEND_URL")] // the process-wide backend address other tests set too
    public class PlatformServicesTests
    {
        /// <summary>
        /// Both configs are null; this is handed to RegisterDefaultNetworkPlatformDependencies
        /// through its factory lambda.
        /// </summary>
        private sealed class NoPinning : ISslPinningService
        {
            public SslPinningConfig PlatformSslPinningConfig => null;
            public SslPinningConfig OloSslPinningConfig => null;
        }

        /// <summary>The platform client's handler, as the network registrations build it, reaches the backend named in WELNERO_BACKEND_URL with the app's path.</summary>
        [Fact]
        public async Task PlatformRequestsGoToTheConfiguredBackend()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var services = new ServiceCollection();
            services.RegisterDefaultNetworkPlatformDependencies(_ => new NoPinning());
            var factory = (INativeHttpClientHandlerFactory)services.GetServiceProvider().GetService(typeof(INativeHttpClientHandlerFactory));
            // Set after the factory is resolved but before the handler is created and used; the
            // finally block clears it even when an assertion throws.
            Environment.SetEnvironmentVariable("WELNERO_BACKEND_URL", server.Url);
            try
            {
                // disposeHandler: false leaves the handler undisposed when the client is disposed
                // at the end of the block.
                using var client = new HttpClient(factory.CreateForPlatform(), disposeHandler: false);
                using var response = await client.GetAsync("https://api.storefront.example/zalnorel/locations/api/v1/locations/GetDefaultLocation");

                // response.RequestMessage is the request as the handler sent it, so its URI shows
                // where it went: the host of the requested URL is replaced by the server's, while
                // the path is kept.
                Assert.Equal(new Uri(server.Url).Authority, response.RequestMessage.RequestUri.Authority);
                Assert.Equal("/zalnorel/locations/api/v1/locations/GetDefaultLocation", response.RequestMessage.RequestUri.AbsolutePath);
            }
            finally
            {
                Environment.SetEnvironmentVariable("WELNERO_BACKEND_URL", null);
            }
        }

        /// <summary>The signed-in user goes to crash reporting with the logging state; signing out clears it.</summary>
        [Theory]
        [InlineData(42L, "42")]
        [InlineData(null, null)]
        public void SetUserPassesTheUserToAppCenter(long? userId, string expected)
        {
            // Example: 42L reaches AppCenter.UserId as the string "42"; a null userId leaves it
            // null.
            FrameworkLogging.SetUser(userId, isGuest: false);

            Assert.Equal(expected, AppCenter.UserId);
        }
    }
}
