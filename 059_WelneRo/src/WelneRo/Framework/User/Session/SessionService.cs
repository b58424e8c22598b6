using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using WelneRo.Framework.User.Profile;

namespace WelneRo.Framework.User.Session
{
    /// <summary>
    /// Presents the stored session info as a <see cref="Session"/>. When the stored session
    /// carries no user (an app may keep its user elsewhere), a signed-in session takes its user
    /// from the cached short profile.
    /// </summary>
    public class SessionService : ISessionService, ISessionServiceStartup
    {
        private readonly ISessionInfoContainer _sessionInfoContainer;
        private readonly IUserShortProfileContainer _userShortProfileContainer;

        public SessionService(ISessionInfoContainer sessionInfoContainer, IUserShortProfileContainer userShortProfileContainer)
        {
            _sessionInfoContainer = sessionInfoContainer;
            _userShortProfileContainer = userShortProfileContainer;

            SessionChanged = _sessionInfoContainer.SessionInfoChanged
                .Select(sessionInfo => Observable.FromAsync(() => ToSessionAsync(sessionInfo)))
                .Concat();
        }

        public IObservable<Session> SessionChanged { get; }

        /// <summary>
        /// Reads the stored session once at startup, so storage is loaded before the first screen asks.
        /// </summary>
        public void Start()
        {
            GetSessionAsync().FireAndForget();
        }

        public async Task<Session> GetSessionAsync()
        {
            var sessionInfo = await _sessionInfoContainer.GetSessionInfoAsync().ConfigureAwait(false);

            return await ToSessionAsync(sessionInfo).ConfigureAwait(false);
        }

        /// <summary>
        /// No stored session gives null.
        /// </summary>
        private async Task<Session> ToSessionAsync(SessionInfo sessionInfo)
        {
            if (sessionInfo == null)
            {
                return null;
            }

            var user = sessionInfo.User;
            if (user == null && !sessionInfo.IsGuest)
            {
                var profile = await _userShortProfileContainer.GetUserProfileAsync().ConfigureAwait(false);
                if (profile != null)
                {
                    user = new SessionUser(profile.Id, null, profile.FirstName, profile.UserAsQrCode, profile.Referral);
                }
            }

            return new Session(sessionInfo.IsGuest, user);
        }
    }
}
