using System;
using System.Net.Http;

namespace WelneRo.Mitenex.Platform.Client.Services
{
    /// <summary>
    /// Factory shortcuts over the PlatformClient constructors.
    /// </summary>
    public static class ClientBuilder
    {
        /// <summary>
        /// Create a default client interface service.
        /// The client will NOT be a singleton and each call will create a new client instance.
        /// </summary>
        /// <param name="baseUrl">The base url of the client</param>
        /// <param name="handler">Optional HttpClient handler</param>
        /// <param name="handlers">Optional client handlers</param>
        public static PlatformClient Create(Uri baseUrl, HttpMessageHandler handler = null,
            params DelegatingHandler[] handlers) =>
            new PlatformClient(baseUrl, handler, handlers);

        /// <summary>
        /// Create a default client interface service.
        /// The client will NOT be a singleton and each call will create a new client instance.
        /// </summary>
        /// <param name="baseUrl">The base url of the client</param>
        /// <param name="timeout">The client timeout</param>
        /// <param name="handler">Optional HttpClient handler</param>
        /// <param name="handlers">Optional client handlers</param>
        public static PlatformClient Create(Uri baseUrl, TimeSpan timeout, HttpMessageHandler handler = null,
            params DelegatingHandler[] handlers) =>
            new PlatformClient(baseUrl, timeout, handler, handlers);
    }
}
