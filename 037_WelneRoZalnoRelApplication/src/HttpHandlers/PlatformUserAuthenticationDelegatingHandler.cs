/*
 * Attaches a bearer token from the stored session to each outgoing request, renewing it first when
 * it has expired. The session is read and, when its expiry has passed, refreshed through the
 * strategy. It is read again only if the refresh reports success, because the renewed token is
 * taken from the container, not from the strategy's result. The header is then set and the request
 * passes to the inner handler.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.User.Session;
using WelneRo.ZalnoRel.Application.Services.Authentication;

namespace WelneRo.ZalnoRel.Application.HttpHandlers
{
    /// <summary>
    /// Signs requests with the user's access token. An expired token is renewed through the
    /// refresh strategy before the request goes out; without a session the request goes unsigned.
    /// </summary>
    public class PlatformUserAuthenticationDelegatingHandler : DelegatingHandler
    {
        private readonly ISessionInfoContainer _sessionInfoContainer;
        private readonly IPlatformUserRefreshAccessTokenStrategy _refreshAccessTokenStrategy;

        public PlatformUserAuthenticationDelegatingHandler(
            ISessionInfoContainer sessionInfoContainer,
            IPlatformUserRefreshAccessTokenStrategy refreshAccessTokenStrategy,
            HttpMessageHandler innerHandler)
            : base(innerHandler)
        {
            _sessionInfoContainer = sessionInfoContainer;
            _refreshAccessTokenStrategy = refreshAccessTokenStrategy;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var session = await _sessionInfoContainer.GetSessionInfoAsync().ConfigureAwait(false);

            // A null session makes the lifted comparison false, so no refresh is tried. An expiry
            // equal to the current UTC time counts as expired.
            if (session?.TokenExpirationDate <= DateTime.UtcNow &&
                await _refreshAccessTokenStrategy.UpdateAsync(session).ConfigureAwait(false))
            {
                session = await _sessionInfoContainer.GetSessionInfoAsync().ConfigureAwait(false);
            }

            // If the refresh failed, the old token is still sent; an empty token leaves the
            // request without an Authorization header.
            if (!string.IsNullOrEmpty(session?.AuthToken))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", session.AuthToken);
            }

            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}
