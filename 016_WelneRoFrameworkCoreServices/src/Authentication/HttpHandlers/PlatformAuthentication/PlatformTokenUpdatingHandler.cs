/*
 * Sits in the HTTP handler chain for the refresh request and reads the session on every send, so a
 * token stored moments earlier is the one used.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.User.Session;

namespace WelneRo.Framework.Core.Services.Authentication.HttpHandlers.PlatformAuthentication
{
    /// <summary>
    /// Authenticates the token refresh call with the stored session's refresh token.
    /// </summary>
    public class PlatformTokenUpdatingHandler : DelegatingHandler
    {
        private readonly ISessionInfoContainer _sessionInfoContainer;

        public PlatformTokenUpdatingHandler(ISessionInfoContainer sessionInfoContainer)
        {
            _sessionInfoContainer = sessionInfoContainer;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var sessionInfo = await _sessionInfoContainer.GetSessionInfoAsync().ConfigureAwait(false);
            // With no session or an empty refresh token, the header is left as it was and the
            // request is still sent.
            if (!string.IsNullOrEmpty(sessionInfo?.RefreshToken))
            {
                // Assigning replaces any Authorization value already on the request.
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", sessionInfo.RefreshToken);
            }

            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}
