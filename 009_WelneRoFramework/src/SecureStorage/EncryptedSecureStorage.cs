/*
 * Wraps a platform secure store so values are encrypted before they are written and decrypted
 * after they are read. One key is used for this, kept in the same underlying store under a fixed
 * name. The key is created the first time it is needed, and an async reader-writer lock makes
 * concurrent callers agree on a single key. The same key is served to other components through
 * IEncryptionKeyProvider. The whole store is cleared when the app launches for the first time
 * ever.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Encryption;
using Nito.AsyncEx;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.SecureStorage
{
    public sealed class EncryptedSecureStorage : ISecureStorage, IEncryptionKeyProvider
    {
        private readonly ISecureStorage _secureStorage;
        private readonly IValueEncryptor _valueEncryptor;
        /// <summary>
        /// Any number of readers can check for an existing key at once; the exclusive writer lock
        /// is taken only when a key has to be created.
        /// </summary>
        private readonly AsyncReaderWriterLock _encryptionKeyLock = new AsyncReaderWriterLock();

        public EncryptedSecureStorage(ISecureStorage secureStorage, IValueEncryptor valueEncryptor, IVersionTracking versionTracking)
        {
            if (secureStorage == null) throw new ArgumentNullException(nameof(secureStorage));
            if (valueEncryptor == null) throw new ArgumentNullException(nameof(valueEncryptor));
            if (versionTracking == null) throw new ArgumentNullException(nameof(versionTracking));

            _secureStorage = secureStorage;
            _valueEncryptor = valueEncryptor;

            if (versionTracking.IsFirstLaunchEver)
            {
                // Reset all secure values and the encryption key on the first launch.
                _secureStorage.RemoveAll();
            }
        }

        public async Task<string> GetAsync(string key)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (string.IsNullOrEmpty(key)) throw new ArgumentException("Value cannot be null or empty.", nameof(key));

            var encryptedValue = await _secureStorage.GetAsync(key).ConfigureAwait(false);
            var value = string.Empty;

            // A missing or empty stored value is returned as an empty string without fetching the
            // key.
            if (!string.IsNullOrEmpty(encryptedValue))
            {
                var encryptionKey = await GetEncryptionKeyAsync().ConfigureAwait(false);
                value = await _valueEncryptor.DecryptAsync(encryptionKey, encryptedValue).ConfigureAwait(false);
            }

            return value;
        }

        public async Task SetAsync(string key, string value)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (string.IsNullOrEmpty(key)) throw new ArgumentException("Value cannot be null or empty.", nameof(key));
            if (value == null) throw new ArgumentNullException(nameof(value));

            var encryptionKey = await GetEncryptionKeyAsync().ConfigureAwait(false);
            var encryptedValue = await _valueEncryptor.EncryptAsync(encryptionKey, value).ConfigureAwait(false);

            await _secureStorage.SetAsync(key, encryptedValue).ConfigureAwait(false);
        }

        public bool Remove(string key)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (string.IsNullOrEmpty(key)) throw new ArgumentException("Value cannot be null or empty.", nameof(key));

            // Removal needs no key, so it goes straight to the underlying store.
            return _secureStorage.Remove(key);
        }

        public void RemoveAll()
        {
            // This also deletes the encryption key, because it lives in the same store; the next
            // encrypt or decrypt generates a new one.
            _secureStorage.RemoveAll();
        }

        /// <summary>
        /// Gets an <see cref="EncryptionKey"/>.
        /// </summary>
        /// <returns>A transformed <see cref="EncryptionKey"/>.</returns>
        public async Task<EncryptionKey> GetEncryptionKeyAsync()
        {
            EncryptionKey encryptionKey;
            string encryptionKeyBase64String;
            
            using (await _encryptionKeyLock.ReaderLockAsync().ConfigureAwait(false))
            {
                encryptionKeyBase64String = await _secureStorage.GetAsync("AtkaJvT/P").ConfigureAwait(false);
                encryptionKey = EncryptionKey.FromBase64String(encryptionKeyBase64String);
            }

            // With no key found, the store is read again under the exclusive lock, because another
            // caller may have created the key between the two locks. A new key is generated and
            // saved as Base64 only if it is still missing.
            if (encryptionKey == null)
            {
                using (await _encryptionKeyLock.WriterLockAsync().ConfigureAwait(false))
                {
                    encryptionKeyBase64String = await _secureStorage.GetAsync("AtkaJvT/P").ConfigureAwait(false);
                    encryptionKey = EncryptionKey.FromBase64String(encryptionKeyBase64String);

                    if (encryptionKey == null)
                    {
                        encryptionKey = EncryptionKey.Generate();
                        await _secureStorage.SetAsync("AtkaJvT/P", Convert.ToBase64String(encryptionKey.Value)).ConfigureAwait(false);
                    }
                }
            }

            // Transform runs on every returned instance after the raw key has been saved, so the
            // stored Base64 is always the untransformed value.
            encryptionKey.Transform();
            return encryptionKey;
        }

        public void RemoveEncryptionKey()
        {
            // Values already stored stay encrypted under the removed key, and the next
            // GetEncryptionKeyAsync creates a fresh one.
            _secureStorage.Remove("AtkaJvT/P");
        }
    }
}
