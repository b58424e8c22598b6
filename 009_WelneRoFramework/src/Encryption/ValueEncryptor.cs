/*
 * Encrypts and decrypts byte arrays with AES, using the key's bytes and an IV derived from that
 * same key, so decryption rebuilds the IV without it being stored alongside the data. Both
 * directions share PerformCryptographyAsync, which pushes the input through a CryptoStream into
 * memory and returns the result.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace WelneRo.Framework.Encryption;

public sealed class ValueEncryptor : IValueEncryptor
{
    public async Task<byte[]> EncryptAsync(EncryptionKey encryptionKey, byte[] valueToEncrypt)
    {
        if (encryptionKey == null)
        {
            throw new ArgumentNullException(nameof(encryptionKey));
        }

        if (valueToEncrypt == null)
        {
            throw new ArgumentNullException(nameof(valueToEncrypt));
        }

        byte[] encrypted;
        using (var aesAlgorithm = new AesManaged())
        {
            // The key must be a valid AES size of 16, 24 or 32 bytes, or this assignment throws.
            aesAlgorithm.Key = encryptionKey.Value;
            // The default AES IV length is the 16-byte block size, so 16 bytes are derived from
            // the key.
            aesAlgorithm.IV = encryptionKey.GetInitializationVector(aesAlgorithm.IV.Length);

            var encryptor = aesAlgorithm.CreateEncryptor(aesAlgorithm.Key, aesAlgorithm.IV);
            encrypted = await PerformCryptographyAsync(encryptor, valueToEncrypt).ConfigureAwait(false);
        }

        return encrypted;
    }

    public async Task<byte[]> DecryptAsync(EncryptionKey encryptionKey, byte[] valueToDecrypt)
    {
        if (encryptionKey == null)
        {
            throw new ArgumentNullException(nameof(encryptionKey));
        }

        if (valueToDecrypt == null)
        {
            throw new ArgumentNullException(nameof(valueToDecrypt));
        }

        byte[] decrypted;
        using (var aesAlgorithm = new AesManaged())
        {
            aesAlgorithm.Key = encryptionKey.Value;
            // Must match the IV used in EncryptAsync, which it does because both derive it from
            // the same key in the same way.
            aesAlgorithm.IV = encryptionKey.GetInitializationVector(aesAlgorithm.IV.Length);

            var decryptor = aesAlgorithm.CreateDecryptor(aesAlgorithm.Key, aesAlgorithm.IV);
            // With the default padding, a wrong key or corrupted input usually surfaces as a
            // CryptographicException while the final block is processed.
            decrypted = await PerformCryptographyAsync(decryptor, valueToDecrypt).ConfigureAwait(false);
        }

        return decrypted;
    }

    private async Task<byte[]> PerformCryptographyAsync(ICryptoTransform cryptoTransform, byte[] value)
    {
        using var memoryStream = new MemoryStream();
        // Disposed before memoryStream because using declarations dispose in reverse order.
        using var cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);

        await cryptoStream.WriteAsync(value, 0, value.Length).ConfigureAwait(false);
        // Writes the last, padded block; without it the output would be missing its final bytes.
        cryptoStream.FlushFinalBlock();

        return memoryStream.ToArray();
    }
}
