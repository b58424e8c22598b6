/*
 * Refreshes the stored session through the refresh-token invoker and lets concurrent callers share
 * one refresh. A null session or refresh token gives false at once. Otherwise, under a lock, a new
 * background task starts only when none exists or the last one has finished, and every caller
 * awaits whichever task is current. That task fetches a new result, turns it into a SessionInfo
 * and stores it in the container; any exception is logged as a warning and gives false.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Authentication.TokenRefresh;
using WelneRo.Framework.User.Session;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Authentication
{
    public class PlatformTokenRefreshStrategy : ITokenRefreshStrategy
    {
        private readonly IRefreshTokenInvoker _refreshTokenInvoker;
        private readonly ISessionInfoContainer _sessionInfoContainer;
        private readonly ILogger _logger;
        /// <summary>
        /// Serializes reading and replacing _refreshTask, so two callers arriving together cannot
        /// both start a refresh.
        /// </summary>
        private readonly object _refreshLock = new object();
        /// <summary>
        /// The refresh in flight or the last one finished; a completed task is replaced on the next
        /// call, not reused.
        /// </summary>
        private Task<bool> _refreshTask;

        public PlatformTokenRefreshStrategy(IRefreshTokenInvoker refreshTokenInvoker, ILoggerFactory loggerFactory, ISessionInfoContainer sessionInfoContainer)
        {
            _refreshTokenInvoker = refreshTokenInvoker;
            _logger = loggerFactory.CreateLogger<PlatformTokenRefreshStrategy>();
            _sessionInfoContainer = sessionInfoContainer;
        }

        public async Task<bool> TryRefreshSessionAsync(SessionInfo session)
        {
            if (session?.RefreshToken == null)
            {
                return false;
            }

            Task<bool> refreshTask;
            lock (_refreshLock)
            {
                if (_refreshTask == null || _refreshTask.IsCompleted)
                {
                    _refreshTask = Task.Run(
                    async () =>
                    {
                        // Checks the session captured by the caller that started the task; callers
                        // who join later get this task's result, whatever session they passed.
                        if (session?.RefreshToken != null)
                        {
                            try
                            {
                                var refreshResult = await _refreshTokenInvoker.InvokeRefreshTokenAsync().ConfigureAwait(false);
                                var sessionInfo = refreshResult.ToSessionInfo();
                                await _sessionInfoContainer.SetSessionInfoAsync(sessionInfo).ConfigureAwait(false);
                                return true;
                            }
                            catch (Exception exception)
                            {
                                _logger.LogWarning(exception, "Cannot refresh the token");
                            }
                        }

                        return false;
                    });
                }

                refreshTask = _refreshTask;
            }

            // Awaited outside the lock, so waiting callers never hold it while the refresh runs.
            return await refreshTask.ConfigureAwait(false);
        }
    }
}
