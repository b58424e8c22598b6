/*
 * Factory overloads that create a PlatformClient from a base URL, an inner handler and optional
 * delegating handlers. One overload also sets a request timeout.
 */
using System;
using System.Net.Http;

namespace WelneRo.BrilaRex.Platform.Client.Services
{
    public static class ClientBuilder
    {
        /// <summary>
        /// Although handler defaults to null, PlatformClient throws ArgumentNullException for a
        /// null handler, so callers must pass one.
        /// </summary>
        public static PlatformClient Create(
            Uri baseUrl,
            HttpMessageHandler handler = null,
            params DelegatingHandler[] handlers)
        {

            return new PlatformClient(
                baseUri: baseUrl,
                httpClientHandler: handler,
                handlers: handlers);
        }

        /// <summary>
        /// The timeout is applied to the HttpClient that PlatformClient builds, right after it is
        /// created.
        /// </summary>
        public static PlatformClient Create(
            Uri baseUrl,
            TimeSpan timeout,
            HttpMessageHandler handler = null,
            params DelegatingHandler[] handlers)
        {

            return new PlatformClient(
                baseUri: baseUrl,
                timeout: timeout,
                httpClientHandler: handler,
                handlers: handlers);
        }
    }
}
