using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using WelneRo.Framework.Serialization;
using WelneRo.Framework.User.Session;
using WelneRo.ZalnoRel.Infrastructure.Security;
using Nito.AsyncEx;
using Xamarin.Essentials.Interfaces;
using FrameworkSessionInfo = WelneRo.Framework.User.Session.SessionInfo;

namespace WelneRo.ZalnoRel.Application.Session
{
    /// <summary>
    /// Holds the current session in memory and, encrypted, in secure storage under
    /// <see cref="SessionStorageKey.SessionInfo"/>. The app reads and writes it as
    /// <see cref="ISessionInfo"/>; the framework's handlers read and write the same session as a
    /// plain framework SessionInfo through <see cref="ISessionInfoContainer"/>.
    /// </summary>
    public class SessionContainer : ISessionContainer, ISessionInfoContainer
    {
        private readonly ISecureStorage _secureStorage;
        private readonly IEncryptionService _encryptionService;
        private readonly AsyncLock _lock = new AsyncLock();

        /// <summary>
        /// A late subscriber receives the latest session at once, including the null sent on delete.
        /// </summary>
        private readonly ISubject<FrameworkSessionInfo> _sessionInfoChangedSubject = new ReplaySubject<FrameworkSessionInfo>(1);

        private SecureSessionInfo _sessionInfo;

        public SessionContainer(ISecureStorage secureStorage, IEncryptionService encryptionService)
        {
            _secureStorage = secureStorage;
            _encryptionService = encryptionService;
        }

        public IObservable<FrameworkSessionInfo> SessionInfoChanged => _sessionInfoChangedSubject.AsObservable();

        /// <summary>
        /// The stored session is already encrypted, so it is wrapped as is.
        /// </summary>
        public async Task InitializeAsync()
        {
            using (await _lock.LockAsync().ConfigureAwait(false))
            {
                var serializedSessionInfo = await _secureStorage.GetAsync(SessionStorageKey.SessionInfo).ConfigureAwait(false);
                _sessionInfo = string.IsNullOrEmpty(serializedSessionInfo)
                    ? null
                    : new SecureSessionInfo(_encryptionService, FrameworkJsonSerializer.Deserialize<SessionInfo>(serializedSessionInfo), true);
            }

            await NotifyAsync(_sessionInfo).ConfigureAwait(false);
        }

        /// <summary>
        /// A plain <see cref="SessionInfo"/> is encrypted before it is kept; a session read from this
        /// container is kept as it is.
        /// </summary>
        public async Task SetSessionInfoAsync(ISessionInfo sessionInfo, bool persist = true)
        {
            var secureSessionInfo = sessionInfo as SecureSessionInfo;
            if (secureSessionInfo == null)
            {
                secureSessionInfo = new SecureSessionInfo(_encryptionService, (SessionInfo)sessionInfo, false);
                await secureSessionInfo.InitializeAsync().ConfigureAwait(false);
            }

            using (await _lock.LockAsync().ConfigureAwait(false))
            {
                _sessionInfo = secureSessionInfo;

                if (persist)
                {
                    await _secureStorage.SetAsync(SessionStorageKey.SessionInfo, FrameworkJsonSerializer.Serialize(secureSessionInfo.SessionInfo)).ConfigureAwait(false);
                }
            }

            await NotifyAsync(secureSessionInfo).ConfigureAwait(false);
        }

        public Task<ISessionInfo> GetSessionInfoAsync() => Task.FromResult<ISessionInfo>(_sessionInfo);

        public Task<bool> IsSessionCreatedAsync() => Task.FromResult(_sessionInfo != null);

        public async Task DeleteSessionInfoAsync()
        {
            using (await _lock.LockAsync().ConfigureAwait(false))
            {
                _sessionInfo = null;
                _secureStorage.Remove(SessionStorageKey.SessionInfo);
            }

            await NotifyAsync(null).ConfigureAwait(false);
        }

        async Task<FrameworkSessionInfo> ISessionInfoContainer.GetSessionInfoAsync() => await ToFrameworkSessionInfoAsync(_sessionInfo).ConfigureAwait(false);

        /// <summary>
        /// A token refresh for the same user (or the same guest) updates the tokens of the current
        /// session and keeps the user's stored details, which the framework session does not carry.
        /// </summary>
        async Task ISessionInfoContainer.SetSessionInfoAsync(FrameworkSessionInfo sessionInfo)
        {
            var current = _sessionInfo;
            if (current != null && current.UserInfo?.Id == sessionInfo.User?.Id)
            {
                await current.SetAuthTokenAsync(sessionInfo.AuthToken).ConfigureAwait(false);
                await current.SetRefreshTokenAsync(sessionInfo.RefreshToken).ConfigureAwait(false);
                await current.SetInformationDictionaryAsync(sessionInfo.Information).ConfigureAwait(false);
                current.TokenExpirationDate = sessionInfo.TokenExpirationDate;
                current.IsGuest = sessionInfo.IsGuest;

                await SetSessionInfoAsync(current).ConfigureAwait(false);
                return;
            }

            await SetSessionInfoAsync(new SessionInfo
            {
                AuthToken = sessionInfo.AuthToken,
                RefreshToken = sessionInfo.RefreshToken,
                TokenExpirationDate = sessionInfo.TokenExpirationDate,
                IsGuest = sessionInfo.IsGuest,
                Information = sessionInfo.Information,
                User = sessionInfo.User == null
                    ? null
                    : new UserInfo { Id = sessionInfo.User.Id, AppleUserId = sessionInfo.User.AppleUserId, FirstName = sessionInfo.User.FirstName }
            }).ConfigureAwait(false);
        }

        Task ISessionInfoContainer.ClearAsync() => DeleteSessionInfoAsync();

        private async Task NotifyAsync(SecureSessionInfo sessionInfo)
        {
            _sessionInfoChangedSubject.OnNext(await ToFrameworkSessionInfoAsync(sessionInfo).ConfigureAwait(false));
        }

        /// <summary>
        /// The framework session carries the decrypted tokens and information; of the user it
        /// carries id, Apple user id and first name.
        /// </summary>
        private static async Task<FrameworkSessionInfo> ToFrameworkSessionInfoAsync(SecureSessionInfo sessionInfo)
        {
            if (sessionInfo == null)
            {
                return null;
            }

            var information = new Dictionary<string, string>();
            foreach (var key in sessionInfo.SessionInfo.Information?.Keys ?? (ICollection<string>)Array.Empty<string>())
            {
                information[key] = await sessionInfo.GetInformationByKeyAsync(key).ConfigureAwait(false);
            }

            var user = sessionInfo.UserInfo;

            return new FrameworkSessionInfo
            {
                AuthToken = await sessionInfo.GetAuthTokenAsync().ConfigureAwait(false),
                RefreshToken = await sessionInfo.GetRefreshTokenAsync().ConfigureAwait(false),
                TokenExpirationDate = sessionInfo.TokenExpirationDate,
                IsGuest = sessionInfo.IsGuest,
                User = user == null ? null : new SessionUser(user.Id, user.AppleUserId, await user.GetFirstNameAsync().ConfigureAwait(false), null, null),
                Information = information
            };
        }
    }
}
