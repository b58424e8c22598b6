/*
 * Encrypts and decrypts strings and byte arrays with the framework's ValueEncryptor. Each
 * operation first awaits the key from the key provider and then hands the key and data to the
 * encryptor. Nothing is cached, so each call uses whatever key the provider returns at that
 * moment.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Encryption;

namespace WelneRo.Framework.Infrastructure.Security
{
    /// <summary>
    /// Encrypts with the framework's value encryptor under the key the key provider holds.
    /// </summary>
    public class EncryptionService : IEncryptionService
    {
        private readonly IEncryptionKeyProvider _encryptionKeyProvider;
        /// <summary>
        /// The encryptor is created per service instance rather than passed in, so only the key
        /// source can be swapped through the constructor.
        /// </summary>
        private readonly IValueEncryptor _valueEncryptor = new ValueEncryptor();

        public EncryptionService(IEncryptionKeyProvider encryptionKeyProvider)
        {
            _encryptionKeyProvider = encryptionKeyProvider ?? throw new ArgumentNullException(nameof(encryptionKeyProvider));
        }

        /// <inheritdoc />
        public async Task<string> EncryptAsync(string dataToEncrypt)
        {
            // The key is fetched again on every call. A key change at the provider applies from
            // the next call, with no reset of this service.
            var encryptionKey = await _encryptionKeyProvider.GetEncryptionKeyAsync().ConfigureAwait(false);
            return await _valueEncryptor.EncryptAsync(encryptionKey, dataToEncrypt).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<byte[]> EncryptAsync(byte[] dataToEncrypt)
        {
            var encryptionKey = await _encryptionKeyProvider.GetEncryptionKeyAsync().ConfigureAwait(false);
            return await _valueEncryptor.EncryptAsync(encryptionKey, dataToEncrypt).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<string> DecryptAsync(string encryptedData)
        {
            var encryptionKey = await _encryptionKeyProvider.GetEncryptionKeyAsync().ConfigureAwait(false);
            // Decryption uses the key the provider returns now. Data encrypted under a different
            // key only decrypts while the provider still returns the key it was encrypted with.
            return await _valueEncryptor.DecryptAsync(encryptionKey, encryptedData).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<byte[]> DecryptAsync(byte[] encryptedData)
        {
            var encryptionKey = await _encryptionKeyProvider.GetEncryptionKeyAsync().ConfigureAwait(false);
            // The byte overloads follow the same order as the string ones: await the key, then
            // await the encryptor. ConfigureAwait(false) means neither continuation returns to the
            // caller's context.
            return await _valueEncryptor.DecryptAsync(encryptionKey, encryptedData).ConfigureAwait(false);
        }
    }
}
