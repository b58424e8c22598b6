/*
 * Encrypts and decrypts with AES, using a key fetched from the injected key provider on every call
 * and an IV derived from that same key. The byte overloads do the work through
 * PerformCryptographyAsync. The string overloads wrap them, turning text into UTF-16 bytes and
 * ciphertext into Base64. Both directions derive the IV the same way from the key, so decryption
 * needs the key that encrypted the data.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Security.Cryptography;
using System.Threading.Tasks;
using WelneRo.Framework.Encryption;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.ZalnoRel.Infrastructure.Security
{
    /// <inheritdoc/>
    public class EncryptionService : IEncryptionService
    {
        private readonly IEncryptionKeyProvider _encryptionKeyProvider;

        public EncryptionService(IEncryptionKeyProvider encryptionKeyProvider)
        {
            _encryptionKeyProvider = encryptionKeyProvider;
        }

        /// <inheritdoc/>
        public async Task<byte[]> EncryptAsync(byte[] dataToEncrypt)
        {
            Guard.NotNull(dataToEncrypt, nameof(dataToEncrypt));

            var encryptionKey = await _encryptionKeyProvider.GetEncryptionKeyAsync();

            byte[] encryptedData;
            // Setting Key checks its length, so the provider must supply 16, 24 or 32 bytes.
            // AesManaged defaults to CBC mode with PKCS7 padding.
            using (var aesAlg = new AesManaged { Key = encryptionKey.Value })
            {
                // The IV is sized from the algorithm's default IV, which is 16 bytes for AES, and
                // DecryptAsync must derive it in exactly the same way.
                aesAlg.IV = encryptionKey.GetInitializationVector(aesAlg.IV.Length);

                // Create encryptor.
                var encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                encryptedData = await PerformCryptographyAsync(encryptor, dataToEncrypt);
            }

            return encryptedData;
        }

        public async Task<string> EncryptAsync(string dataToEncrypt)
        {
            Guard.NotNull(dataToEncrypt, nameof(dataToEncrypt));

            // Example: "ab" becomes 4 UTF-16 bytes, PKCS7 padding brings the ciphertext to one
            // 16-byte block, and Base64 turns that block into 24 characters.
            var plainBytes = System.Text.Encoding.Unicode.GetBytes(dataToEncrypt);
            var encryptedBytes = await EncryptAsync(plainBytes);

            return Convert.ToBase64String(encryptedBytes);
        }

        /// <inheritdoc/>
        public async Task<byte[]> DecryptAsync(byte[] encryptedData)
        {
            Guard.NotNull(encryptedData, nameof(encryptedData));

            var encryptionKey = await _encryptionKeyProvider.GetEncryptionKeyAsync();

            byte[] decryptedData;
            using (var aesAlg = new AesManaged { Key = encryptionKey.Value })
            {
                // Uses the same key-derived IV as encryption; a different IV would corrupt the
                // first decrypted block.
                aesAlg.IV = encryptionKey.GetInitializationVector(aesAlg.IV.Length);

                // Create decryptor.
                var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                decryptedData = await PerformCryptographyAsync(decryptor, encryptedData);
            }

            return decryptedData;
        }

        /// <inheritdoc/>
        public async Task<string> DecryptAsync(string encryptedData)
        {
            Guard.NotNull(encryptedData, nameof(encryptedData));

            byte[] encryptedBytes;
            try
            {
                encryptedBytes = Convert.FromBase64String(encryptedData);
            }
            catch (FormatException)
            {
                throw;
            }

            var decryptedBytes = await DecryptAsync(encryptedBytes);
            // Decoding must use the same UTF-16 encoding as EncryptAsync(string) to restore the
            // original text.
            return System.Text.Encoding.Unicode.GetString(decryptedBytes);
        }

        /// <summary>
        /// Encrypts or decrypts the <paramref name="data"/> using the <paramref name="cryptoTransform"/>.
        /// </summary>
        /// <param name="cryptoTransform">Encryptor or Decryptor.</param>
        /// <param name="data">Data to process.</param>
        /// <returns>Resulting data on which the processing was performed.</returns>
        private async Task<byte[]> PerformCryptographyAsync(ICryptoTransform cryptoTransform, byte[] data)
        {
            using (var memoryStream = new System.IO.MemoryStream())
            {
                using (var cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write))
                {
                    await cryptoStream.WriteAsync(data, 0, data.Length);
                    // FlushFinalBlock writes the last, padded block, and reading the stream before
                    // it would drop that block. When decrypting with the wrong key or corrupted
                    // data, the padding check here typically throws CryptographicException.
                    cryptoStream.FlushFinalBlock();
                    // ToArray copies the buffer, so the returned array stays valid after both
                    // streams are disposed.
                    return memoryStream.ToArray();
                }
            }
        }
    }
}
