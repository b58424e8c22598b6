/*
 * Fetches restaurant and core menus with HTTP ETag caching. A caller-supplied tag is sent as
 * If-None-Match, and the Etag header of the reply is handed back in the MenuResult with the menu
 * items, so the caller can send it on the next request. Both methods build and read the headers
 * the same way and differ only in the platform endpoint they call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Menu;
using WelneRo.Mitenex.Platform.Client.Services.Platform.Models;
using Microsoft.Rest;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform
{
    public class MenuMobileApi : IMenuMobileApi
    {
        private readonly IMitenexMobileAPI _mobileApi;

        public MenuMobileApi(IPlatformClient platformClient)
        {
            _mobileApi = platformClient.PlatformService;
        }

        public async Task<IMenuResult> GetMenuAsync(long restarauntId, string tag, CancellationToken cancellationToken = default(CancellationToken))
        {
            Dictionary<string, List<string>> customHeaders = null;
            // A null or empty tag sends no custom headers, so the request is unconditional.
            if (!string.IsNullOrEmpty(tag))
            {
                customHeaders = new Dictionary<string, List<string>>
                {
                    { "If-None-Match", new List<string> {tag} }
                };
            }

            // The WithHttpMessages variant returns the raw HTTP response as well as the body,
            // which is needed to read the Etag header.
            var response = await _mobileApi.GetLocationMenuWithHttpMessagesAsync(restarauntId, customHeaders, cancellationToken).ConfigureAwait(false);
            var hashTag = string.Empty;

            // If the header is absent, hashTag stays an empty string; if it has several values,
            // only the first is kept.
            if (response.Response.Headers.TryGetValues("Etag", out var eTags))
            {
                hashTag = eTags.FirstOrDefault();
            }

            return new MenuResult(new List<IMenuItem>(response.Body.Items), hashTag);
        }

        public async Task<IMenuResult> GetCoreMenuAsync(string tag, CancellationToken cancellationToken = default)
        {
            Dictionary<string, List<string>> customHeaders = null;
            if (!string.IsNullOrEmpty(tag))
            {
                customHeaders = new Dictionary<string, List<string>>
                {
                    { "If-None-Match", new List<string> {tag} }
                };
            }

            var response = await _mobileApi.GetCoreMenuWithHttpMessagesAsync(customHeaders, cancellationToken).ConfigureAwait(false);
            var hashTag = string.Empty;

            if (response.Response.Headers.TryGetValues("Etag", out var eTags))
            {
                hashTag = eTags.FirstOrDefault();
            }

            return new MenuResult(new List<IMenuItem>(response.Body.Items), hashTag);
        }
    }
}
