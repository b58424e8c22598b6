/*
 * Tests SessionContainer against an in-memory ISecureStorage and an encryption service that only
 * prefixes text, so the stored value can be inspected and read back. SignedInAsync creates a
 * container over the fixture's storage and saves a session. The tests then read it through the
 * app's own session API and through the framework's ISessionInfoContainer view. xUnit creates a
 * new class instance for each test, so each one starts with empty storage.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WelneRo.Framework.User.Session;
using WelneRo.ZalnoRel.Application.Session;
using WelneRo.ZalnoRel.Infrastructure.Security;
using Xamarin.Essentials.Interfaces;
using Xunit;
using ZalnoRelSessionInfo = WelneRo.ZalnoRel.Application.Session.SessionInfo;
using FrameworkSessionInfo = WelneRo.Framework.User.Session.SessionInfo;

namespace WelneRo.Tests.ZalnoRel
{
    public class SessionContainerTests
    {
        /// <summary>
        /// Shared by every container a test creates, so a second container sees what the first one
        /// wrote.
        /// </summary>
        private readonly MemoryStorage _storage = new MemoryStorage();
        private readonly PrefixEncryption _encryption = new PrefixEncryption();

        private async Task<SessionContainer> SignedInAsync()
        {
            var container = new SessionContainer(_storage, _encryption);
            await container.SetSessionInfoAsync(new ZalnoRelSessionInfo
            {
                AuthToken = "token-1",
                RefreshToken = "refresh-1",
                User = new UserInfo { Id = 7, FirstName = "Ann", Email = "ann@example.test" }
            });
            return container;
        }

        [Fact]
        public async Task Session_is_stored_encrypted_and_restored_readable_through_both_interfaces()
        {
            await SignedInAsync();
            // The stored text must hold the prefixed token and no quoted plain token. This shows
            // the token was encrypted before saving.
            Assert.Contains("enc:token-1", _storage.Values[SessionStorageKey.SessionInfo]);
            Assert.DoesNotContain("\"token-1", _storage.Values[SessionStorageKey.SessionInfo]);

            // A new container over the same storage must load the session in InitializeAsync and
            // decrypt it back to the plain values.
            var restored = new SessionContainer(_storage, _encryption);
            await restored.InitializeAsync();

            var session = await restored.GetSessionInfoAsync();
            Assert.Equal("token-1", await session.GetAuthTokenAsync());
            Assert.Equal("ann@example.test", await session.UserInfo.GetEmailAsync());
            // Casting to ISessionInfoContainer selects the framework's GetSessionInfoAsync, which
            // returns the framework SessionInfo shape with a User carrying Id and FirstName.
            var frameworkSession = await ((ISessionInfoContainer)restored).GetSessionInfoAsync();
            Assert.Equal(("token-1", "refresh-1", 7L, "Ann"),
                (frameworkSession.AuthToken, frameworkSession.RefreshToken, frameworkSession.User.Id, frameworkSession.User.FirstName));
        }

        [Fact]
        public async Task Token_refresh_for_the_same_user_keeps_the_stored_user_details()
        {
            var container = await SignedInAsync();

            // Writes through the framework interface with a user that has only an id and a first
            // name. Because id 7 matches the stored user, the email saved at sign-in must survive
            // the update.
            await ((ISessionInfoContainer)container).SetSessionInfoAsync(new FrameworkSessionInfo
            {
                AuthToken = "token-2",
                RefreshToken = "refresh-2",
                User = new SessionUser(7, null, "Ann", null, null)
            });

            var session = await container.GetSessionInfoAsync();
            Assert.Equal("token-2", await session.GetAuthTokenAsync());
            Assert.Equal("ann@example.test", await session.UserInfo.GetEmailAsync());
        }

        [Fact]
        public async Task Delete_clears_storage_and_tells_the_framework_there_is_no_session()
        {
            var container = await SignedInAsync();
            FrameworkSessionInfo last = new FrameworkSessionInfo();
            // last starts as a non-null object, so the Null assertion below proves the subscriber
            // was called with null when the session was deleted.
            using var subscription = container.SessionInfoChanged.Subscribe(s => last = s);

            await container.DeleteSessionInfoAsync();

            Assert.False(await container.IsSessionCreatedAsync());
            Assert.False(_storage.Values.ContainsKey(SessionStorageKey.SessionInfo));
            Assert.Null(last);
        }

        /// <summary>
        /// GetAsync returns null for a missing key, Remove reports whether the key existed, and
        /// RemoveAll empties the dictionary.
        /// </summary>
        private sealed class MemoryStorage : ISecureStorage
        {
            public Dictionary<string, string> Values { get; } = new Dictionary<string, string>();

            public Task<string> GetAsync(string key) => Task.FromResult(Values.TryGetValue(key, out var v) ? v : null);

            public Task SetAsync(string key, string value)
            {
                Values[key] = value;
                return Task.CompletedTask;
            }

            public bool Remove(string key) => Values.Remove(key);

            public void RemoveAll() => Values.Clear();
        }

        private sealed class PrefixEncryption : IEncryptionService
        {
            public Task<string> EncryptAsync(string data) => Task.FromResult("enc:" + data);

            /// <summary>
            /// Substring(4) strips the four-character prefix added by EncryptAsync, so it only
            /// round-trips text that this class encrypted. The byte overloads pass data through
            /// unchanged.
            /// </summary>
            public Task<string> DecryptAsync(string data) => Task.FromResult(data.Substring(4));

            public Task<byte[]> EncryptAsync(byte[] data) => Task.FromResult(data);

            public Task<byte[]> DecryptAsync(byte[] data) => Task.FromResult(data);
        }
    }
}
