/*
 * Retry step in the HTTP chain. Only a 401 triggers a refresh, followed by one resend. Any other
 * status goes back untouched.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.User.Session;

namespace WelneRo.Framework.Core.Services.Authentication.HttpHandlers.UserAuthentication
{
    /// <summary>
    /// On an Unauthorized answer, refreshes the session through the refresh strategy and sends the
    /// request once more with the new access token. When the refresh fails the Unauthorized answer
    /// is passed on.
    /// </summary>
    public class TokenRefreshHandler : DelegatingHandler
    {
        private readonly ISessionInfoContainer _sessionInfoContainer;
        private readonly ITokenRefreshStrategy _tokenRefreshStrategy;

        public TokenRefreshHandler(ISessionInfoContainer sessionInfoContainer, ITokenRefreshStrategy tokenRefreshStrategy)
        {
            _sessionInfoContainer = sessionInfoContainer;
            _tokenRefreshStrategy = tokenRefreshStrategy;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            if (response.StatusCode != HttpStatusCode.Unauthorized)
            {
                return response;
            }

            var sessionInfo = await _sessionInfoContainer.GetSessionInfoAsync().ConfigureAwait(false);
            // A missing session returns before the strategy is called, so no refresh is attempted.
            if (sessionInfo == null || !await _tokenRefreshStrategy.TryRefreshSessionAsync(sessionInfo).ConfigureAwait(false))
            {
                return response;
            }

            // The session is read again rather than reusing sessionInfo, so the token sent is
            // whatever the container holds after the refresh.
            var refreshedSessionInfo = await _sessionInfoContainer.GetSessionInfoAsync().ConfigureAwait(false);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", refreshedSessionInfo?.AuthToken);
            // The first response is disposed before the resend to release it. Only the second
            // response reaches the caller, and a second 401 is returned as is with no further
            // refresh.
            response.Dispose();

            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}
