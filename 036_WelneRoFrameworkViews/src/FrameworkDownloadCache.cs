using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using FFImageLoading.Cache;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Downloads images through the configuration's HTTP client (the framework's own, with its
    /// headers and pinning) and keeps each image's bytes for later requests of the same URL.
    /// </summary>
    public class FrameworkDownloadCache : IDownloadCache
    {
        private readonly FFImageLoading.Config.Configuration _configuration;
        private readonly ConcurrentDictionary<string, byte[]> _images = new ConcurrentDictionary<string, byte[]>();

        public FrameworkDownloadCache(FFImageLoading.Config.Configuration configuration)
        {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        public async Task<byte[]> GetAsync(string url, CancellationToken cancellationToken)
        {
            if (_images.TryGetValue(url, out var bytes))
            {
                return bytes;
            }

            using (var response = await _configuration.HttpClient.GetAsync(url, cancellationToken).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            }

            _images[url] = bytes;
            return bytes;
        }
    }
}
