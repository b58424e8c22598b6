/*
 * Supplies one HttpMessageHandler per backend. HttpClientProvider takes a handler per client from
 * it, and that client then disposes the handler.
 */
using System.Net.Http;

namespace WelneRo.Framework.Network.Http
{
    /// <summary>
    /// Factory for native <see cref="HttpMessageHandler"/>.
    /// </summary>
    public interface INativeHttpClientHandlerFactory
    {
        HttpMessageHandler CreateForPlatform();

        HttpMessageHandler CreateForPlatformSession();

        HttpMessageHandler CreateForPlatformHealth();

        HttpMessageHandler CreateForOlo();

        HttpMessageHandler CreateForCheetah();

        HttpMessageHandler CreateForImages();
    }
}
