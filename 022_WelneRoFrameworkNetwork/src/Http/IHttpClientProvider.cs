using System.Net.Http;

namespace WelneRo.Framework.Network.Http
{
    /// <summary>
    /// Provider for <see cref="HttpClient"/>.
    /// </summary>
    public interface IHttpClientProvider
    {
        /// <summary>
        /// Gets a ready-to-use, thread safe http client instance for platform health calls.
        /// </summary>
        HttpClient GetForPlatformHealth();

        /// <summary>
        /// Gets a ready-to-use, thread safe http client instance for cheetah calls.
        /// </summary>
        HttpClient GetForCheetah();

        /// <summary>
        /// Gets a ready-to-use, thread safe http client instance for images calls.
        /// </summary>
        HttpClient GetForImages();
    }
}
