/*
 * Tries to renew the platform session. When the given session has a refresh token, it asks the
 * invoker for a new authentication result, converts it with ToSessionInfo, stores it in the
 * session container and returns true. A missing session or refresh token yields false, and so does
 * any failure, which is logged as a warning.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.User.Session;
using Microsoft.Extensions.Logging;

namespace WelneRo.ZalnoRel.Application.Services.Authentication
{
    public class PlatformUserRefreshAccessTokenStrategy : IPlatformUserRefreshAccessTokenStrategy
    {
        private readonly IPlatformUserRefreshAccessTokenInvoker _platformUserRefreshAccessTokenInvoker;
        private readonly ISessionInfoContainer _sessionContainer;
        private readonly ILogger _logger;

        public PlatformUserRefreshAccessTokenStrategy(
            IPlatformUserRefreshAccessTokenInvoker platformUserRefreshAccessTokenInvoker,
            ISessionInfoContainer sessionContainer,
            ILoggerFactory loggerFactory)
        {
            _platformUserRefreshAccessTokenInvoker = platformUserRefreshAccessTokenInvoker;
            _sessionContainer = sessionContainer;
            _logger = loggerFactory.CreateLogger<PlatformUserRefreshAccessTokenStrategy>();
        }

        public async Task<bool> UpdateAsync(WelneRo.Framework.User.Session.SessionInfo session)
        {
            return await Task.Run(async () =>
            {
                // Only the token's presence is checked; the session is not handed to the invoker,
                // whose InvokeAsync takes no arguments.
                if (session?.RefreshToken != null)
                {
                    try
                    {
                        var signInResult = await _platformUserRefreshAccessTokenInvoker.InvokeAsync().ConfigureAwait(false);
                        var updatedSession = signInResult.ToSessionInfo();
                        await _sessionContainer.SetSessionInfoAsync(updatedSession).ConfigureAwait(false);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Any exception, including cancellation, becomes a false result instead of
                        // propagating.
                        _logger.LogWarning(ex, "Cannot refresh the token");
                        return false;
                    }
                }
                return false;
            }).ConfigureAwait(false);
        }
    }
}
