/*
 * Keeps a SessionInfo's auth token, refresh token and information values as ciphertext inside the
 * wrapped object, and hands them out decrypted through async getters. Each setter encrypts a
 * non-blank value with the IEncryptionService and stores the result. Blank input stores an empty
 * string, and empty input stores an empty dictionary. When built with isEncrypted false, the
 * wrapped object still holds plain values. InitializeAsync must then run before any getter: it
 * re-stores each value through its own setter and then initializes the nested SecureUserInfo.
 * TokenExpirationDate and IsGuest read and write the wrapped object directly, with no encryption.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.ZalnoRel.Infrastructure.Security;

namespace WelneRo.ZalnoRel.Application.Session
{
    public class SecureSessionInfo : ISessionInfo
    {
        private readonly IEncryptionService _encryptionService;

        /// <summary>
        /// Tells InitializeAsync whether the wrapped values are already ciphertext, so the
        /// encryption pass runs at most once per instance.
        /// </summary>
        private bool _isEncrypted;

        internal SecureSessionInfo(IEncryptionService encryptionService,
                                   SessionInfo sessionInfo,
                                   bool isEncrypted)
        {
            Guard.NotNull(encryptionService, "encryptionService");
            Guard.NotNull(sessionInfo, "sessionInfo");

            _isEncrypted = isEncrypted;
            _encryptionService = encryptionService;

            SessionInfo = sessionInfo;

            // A session without a user leaves UserInfo null. The user wrapper gets the same
            // isEncrypted flag, so both layers agree on the state of their stored values.
            if (sessionInfo.User != null)
            {
                UserInfo = new SecureUserInfo(encryptionService, sessionInfo.User, isEncrypted);
            }
        }

        internal SessionInfo SessionInfo { get; private set; }

        public DateTime? TokenExpirationDate
        {
            get => SessionInfo.TokenExpirationDate;
            set => SessionInfo.TokenExpirationDate = value;
        }

        public bool IsGuest
        {
            get => SessionInfo.IsGuest;
            set => SessionInfo.IsGuest = value;
        }

        public IUserInfo UserInfo { get; private set; }

        internal async Task InitializeAsync()
        {
            if (!_isEncrypted)
            {
                // Each setter reads the current plain value and overwrites the same field with its
                // ciphertext. The wrapped SessionInfo is changed in place, not copied.
                await SetAuthTokenAsync(SessionInfo.AuthToken);
                await SetRefreshTokenAsync(SessionInfo.RefreshToken);
                await SetInformationDictionaryAsync(SessionInfo.Information);

                // Only a SecureUserInfo created by the constructor is initialized here; a null
                // UserInfo is skipped.
                if (UserInfo is SecureUserInfo secureUserInfo)
                {
                    await secureUserInfo.InitializeAsync();
                }

                // Set only after the tokens, the dictionary and the user wrapper have all been
                // processed.
                _isEncrypted = true;
            }
        }

        public async Task<string> GetAuthTokenAsync()
        {
            // The decryption runs on a thread-pool task. ConfigureAwait(false) keeps the
            // continuation off the caller's synchronization context.
            return await Task.Run(async () =>
            {
                var authToken = string.Empty;
                // Blank stored values are never passed to DecryptAsync, and the getter returns an
                // empty string. For example, SetAuthTokenAsync("  ") stores "", and a later
                // GetAuthTokenAsync returns "".
                if (!string.IsNullOrWhiteSpace(SessionInfo.AuthToken))
                {
                    authToken = await _encryptionService.DecryptAsync(SessionInfo.AuthToken);
                }

                return authToken;
            }).ConfigureAwait(false);
        }

        public async Task SetAuthTokenAsync(string authToken)
        {
            await Task.Run(async () =>
            {
                // Null or whitespace input clears the stored token instead of encrypting it, which
                // keeps the getter's blank check consistent.
                if (!string.IsNullOrWhiteSpace(authToken))
                {
                    SessionInfo.AuthToken = await _encryptionService.EncryptAsync(authToken);
                }
                else
                {
                    SessionInfo.AuthToken = string.Empty;
                }
            }).ConfigureAwait(false);
        }

        public async Task<string> GetRefreshTokenAsync()
        {
            return await Task.Run(async () =>
            {
                var refreshToken = string.Empty;
                if (!string.IsNullOrWhiteSpace(SessionInfo.RefreshToken))
                {
                    refreshToken = await _encryptionService.DecryptAsync(SessionInfo.RefreshToken);
                }

                return refreshToken;
            }).ConfigureAwait(false);
        }

        public async Task SetRefreshTokenAsync(string refreshToken)
        {
            await Task.Run(async () =>
            {
                if (!string.IsNullOrWhiteSpace(refreshToken))
                {
                    SessionInfo.RefreshToken = await _encryptionService.EncryptAsync(refreshToken);
                }
                else
                {
                    SessionInfo.RefreshToken = string.Empty;
                }
            }).ConfigureAwait(false);
        }

        public async Task<string> GetInformationByKeyAsync(string key)
        {
            return await Task.Run(async () =>
            {
                var information = string.Empty;

                // A key that is not present yields an empty string rather than an exception.
                if (SessionInfo.Information.TryGetValue(key, out var encryptedInformation))
                {
                    information = await _encryptionService.DecryptAsync(encryptedInformation);
                }

                return information;
            }).ConfigureAwait(false);
        }

        public async Task SetInformationDictionaryAsync(IDictionary<string, string> informationDictionary)
        {
            await Task.Run(async () =>
            {
                // Null or empty input replaces Information with a new empty dictionary, so earlier
                // entries are dropped.
                if (informationDictionary != null && informationDictionary.Any())
                {
                    // Results go into a fresh dictionary, which is assigned only after every value
                    // is encrypted. The caller's dictionary is left unchanged, and the stored one
                    // is replaced as a whole. Unlike the token setters, no blank check is made, so
                    // every value is passed to EncryptAsync as given.
                    var information = new Dictionary<string, string>();
                    foreach (var pair in informationDictionary)
                    {
                        var value = await _encryptionService.EncryptAsync(pair.Value);
                        information.Add(pair.Key, value);
                    }

                    SessionInfo.Information = information;
                }
                else
                {
                    SessionInfo.Information = new Dictionary<string, string>();
                }
            }).ConfigureAwait(false);
        }
    }
}
