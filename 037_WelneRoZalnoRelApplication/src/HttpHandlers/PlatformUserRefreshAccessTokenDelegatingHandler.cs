/*
 * Adds the stored session's access token as a bearer header to each request passing through. It
 * checks no expiry and never refreshes, so it can carry a request made while the token has already
 * expired. Without a session, or with an empty token, the request goes out unchanged.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.User.Session;

namespace WelneRo.ZalnoRel.Application.HttpHandlers
{
    /// <summary>
    /// Sends the stored session's token with the refresh request, so the platform knows whose
    /// session to renew.
    /// </summary>
    public class PlatformUserRefreshAccessTokenDelegatingHandler : DelegatingHandler
    {
        private readonly ISessionInfoContainer _sessionInfoContainer;

        public PlatformUserRefreshAccessTokenDelegatingHandler(ISessionInfoContainer sessionInfoContainer, HttpMessageHandler innerHandler)
            : base(innerHandler)
        {
            _sessionInfoContainer = sessionInfoContainer;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The session is read on every request, so a token stored by a just-finished refresh
            // is used at once.
            var session = await _sessionInfoContainer.GetSessionInfoAsync().ConfigureAwait(false);
            if (!string.IsNullOrEmpty(session?.AuthToken))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", session.AuthToken);
            }

            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}
