/*
 * Attaches the user's access token to each request. It reads the session on every send, so a
 * refreshed token is picked up without rebuilding the chain.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.User.Session;

namespace WelneRo.Framework.Core.Services.Authentication.HttpHandlers.UserAuthentication
{
    /// <summary>
    /// Adds the stored session's access token as a bearer token; without a session the request
    /// goes out unauthenticated.
    /// </summary>
    public class AuthenticationHandler : DelegatingHandler
    {
        private readonly ISessionInfoContainer _sessionInfoContainer;

        public AuthenticationHandler(ISessionInfoContainer sessionInfoContainer)
        {
            _sessionInfoContainer = sessionInfoContainer;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var sessionInfo = await _sessionInfoContainer.GetSessionInfoAsync().ConfigureAwait(false);
            // An empty token is treated like no session. Any Authorization header the request
            // already carries is then kept, not cleared.
            if (!string.IsNullOrEmpty(sessionInfo?.AuthToken))
            {
                // Assignment replaces an existing Authorization value rather than adding a second
                // one.
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", sessionInfo.AuthToken);
            }

            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}
