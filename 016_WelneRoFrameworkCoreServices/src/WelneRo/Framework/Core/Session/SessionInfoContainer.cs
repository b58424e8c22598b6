/*
 * Persists the current SessionInfo through the user context container under a single key and keeps
 * the logging user identity in step with it. Reads only refresh the logging user. Setting and
 * clearing also emit on SessionInfoChanged, and a clear emits null.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.Logging;
using WelneRo.Framework.User.Session;

namespace WelneRo.Framework.Core.Session
{
    /// <inheritdoc/>
    public class SessionInfoContainer : ISessionInfoContainer
    {
        private const string SessionInfoIdentifier = "SessionInfoIdentifier";

        /// <summary>
        /// Replays the last emitted value to new subscribers, so late observers get the current
        /// session at once. Nothing is replayed before the first set or clear.
        /// </summary>
        private readonly ISubject<SessionInfo> _sessionInfoChangedSubject =
            new ReplaySubject<SessionInfo>(1);

        public SessionInfoContainer(IUserContextContainer userContextContainer)
        {
            UserContextContainer = userContextContainer;
        }

        protected IUserContextContainer UserContextContainer { get; }

        /// <inheritdoc />
        public IObservable<SessionInfo> SessionInfoChanged =>
            _sessionInfoChangedSubject.AsObservable();

        /// <inheritdoc />
        public async Task<SessionInfo> GetSessionInfoAsync()
        {
            var sessionInfo = await UserContextContainer
                .GetDataAsync<SessionInfo>(SessionInfoIdentifier);
            // A read updates the logging user but does not emit on SessionInfoChanged.
            SetUser(sessionInfo);

            return sessionInfo;
        }

        /// <inheritdoc />
        public async Task SetSessionInfoAsync(SessionInfo sessionInfo)
        {
            await UserContextContainer
                .SetDataAsync(SessionInfoIdentifier, sessionInfo);

            SetUser(sessionInfo);

            _sessionInfoChangedSubject.OnNext(sessionInfo);
        }

        /// <inheritdoc />
        public async Task ClearAsync()
        {
            await UserContextContainer
                .RemoveAsync(SessionInfoIdentifier);

            SetUser(null);

            _sessionInfoChangedSubject.OnNext(null);
        }

        private void SetUser(SessionInfo sessionInfo)
        {
            // With no session or no user, logging gets a null id and is marked as guest.
            FrameworkLogging.SetUser(sessionInfo?.User?.Id, sessionInfo?.IsGuest ?? true);
        }
    }
}
