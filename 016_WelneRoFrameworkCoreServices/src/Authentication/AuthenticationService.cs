/*
 * Tracks whether a user session exists and tears it down on logout. LogoutAsync checks the session
 * container and can ask the subclass to invalidate the session on the server through
 * LogoutCallAsync. It then clears the session container and the user-context container, in that
 * order. Both public operations run their work through Task.Run. A failed server call is logged
 * and swallowed on its own, so local state is still cleared after it, and any other failure during
 * logout is logged and not rethrown.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using WelneRo.Framework.User.Session;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Authentication
{
    /// <inheritdoc cref="IAuthenticationService"/>
    /// <remarks>
    /// Service provides method related to authentication.
    /// </remarks>
    public abstract class AuthenticationService : IAuthenticationService
    {
        private readonly ILogger<AuthenticationService> _logger;
        private readonly ISessionInfoContainer _sessionInfoContainer;
        private readonly IUserContextContainer _userContextContainer;

        public AuthenticationService(
            ILoggerFactory loggerFactory,
            ISessionInfoContainer sessionInfoContainer,
            IUserContextContainer userContextContainer)
        {
            _logger = loggerFactory.CreateLogger<AuthenticationService>();
            _sessionInfoContainer = sessionInfoContainer;
            _userContextContainer = userContextContainer;
        }

        /// <inheritdoc />
        public async Task<bool> IsSessionCreatedAsync()
        {
            // A session counts as created exactly when the container returns non-null session
            // info.
            return await Task.Run(async () =>
                await _sessionInfoContainer.GetSessionInfoAsync().ConfigureAwait(false) != null)
                .ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task LogoutAsync(bool invalidateSession = default)
        {
            await Task.Run(async () =>
            {
                try
                {
                    // When no session exists, the method returns without calling the server or
                    // clearing either container.
                    if (await IsSessionCreatedAsync().ConfigureAwait(false))
                    {
                        if (invalidateSession)
                        {
                            // TryLogoutCallAsync catches and logs its own exceptions, so the
                            // clearing below still runs when server invalidation fails.
                            await TryLogoutCallAsync();
                        }

                        await _sessionInfoContainer.ClearAsync().ConfigureAwait(false);
                        await _userContextContainer.ClearAsync().ConfigureAwait(false);
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(
                        exception: ex,
                        message: ex.FormatForLog("Log out failed", nameof(LogoutAsync)));
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Subclasses supply the server-side session invalidation. It is called only when a session
        /// exists and LogoutAsync receives invalidateSession as true.
        /// </summary>
        protected abstract Task LogoutCallAsync();

        private async Task TryLogoutCallAsync()
        {
            try
            {
                await LogoutCallAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(
                    exception: ex,
                    message: ex.FormatForLog("Session invalidation failed", nameof(TryLogoutCallAsync)));
            }
        }
    }
}
