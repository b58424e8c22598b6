/*
 * Fetches a restaurant's menu from the platform service using HTTP conditional requests. A tag
 * from the caller is sent as If-None-Match, and the Etag header from the response is returned with
 * the items in a MenuResult, so the caller can send it back on the next request. The core-menu
 * variant is not offered and throws.
 */
namespace WelneRo.BrilaRex.Platform.Client.Services.Platform
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using WelneRo.Framework.Client.Services.Platform;
    using WelneRo.Framework.Client.Services.Platform.Menu;
    using WelneRo.BrilaRex.Platform.Client.Services.Platform.Models;

    /// <summary>
    /// Platform-specific implementation of the brand's application for Menu related methods.
    /// </summary>
    public class MenuMobileApi : IMenuMobileApi
    {
        private readonly IBrilaRexMobileAPI _mobileApi;

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuMobileApi"/> class.
        /// </summary>
        /// <param name="platformClient">The platform client used to access the API.</param>
        public MenuMobileApi(IPlatformClient platformClient)
        {
            this._mobileApi = platformClient.PlatformService;
        }

        /// <inheritdoc/>
        public async Task<IMenuResult> GetMenuAsync(long restarauntId, string tag, CancellationToken cancellationToken = default)
        {
            // A null or empty tag sends no custom headers, because the dictionary is null.
            // Otherwise exactly one If-None-Match value is sent; for example, tag "abc" gives
            // If-None-Match: abc.
            var customHeaders = !string.IsNullOrEmpty(tag) ? new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>
            {
                ["If-None-Match"] = new System.Collections.Generic.List<string> { tag },
            } : null;

            var responseMessage = await this._mobileApi.GetMenuWithHttpMessagesAsync(restarauntId, customHeaders, cancellationToken).ConfigureAwait(false);

            // Stays empty when the response has no Etag header; when the header is present, its
            // first value is used.
            string eTag = string.Empty;
            if (responseMessage.Response.Headers.TryGetValues("Etag", out var eTagHeader))
            {
                eTag = eTagHeader.FirstOrDefault();
            }

            // The items are copied into a new list, so the result does not share the response
            // body's collection.
            return new MenuResult(new System.Collections.Generic.List<IMenuItem>(responseMessage.Body.Items), eTag);
        }

        /// <inheritdoc/>
        public Task<IMenuResult> GetCoreMenuAsync(string tag, CancellationToken cancellationToken = default)
        {
            // The method is not async, so the exception is thrown at call time rather than from a
            // returned task.
            throw new NotSupportedException();
        }
    }
}
