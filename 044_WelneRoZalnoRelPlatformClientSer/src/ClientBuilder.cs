/*
 * Static factory pair that builds a PlatformClient from a base address, a root handler and
 * optional delegating handlers; the second overload also sets the HttpClient timeout.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace WelneRo.ZalnoRel.Platform.Client.Services
{
    public static class ClientBuilder
    {
        public static PlatformClient Create(Uri baseUrl, HttpMessageHandler handler = null,
            params DelegatingHandler[] handlers) => new PlatformClient(baseUrl, handler, handlers);

        public static PlatformClient Create(Uri baseUrl, TimeSpan timeout, HttpMessageHandler handler = null,
            params DelegatingHandler[] handlers) => new PlatformClient(baseUrl, timeout, handler, handlers);
    }
}
