/*
 * String wrappers over IValueEncryptor. Encryption turns text into UTF-16 bytes with
 * Encoding.Unicode, encrypts them and returns base64. Decryption reverses each step, so both sides
 * must use the same encoding. For example, "ab" becomes 4 bytes, which are padded to one 16-byte
 * AES block and returned as 24 base64 characters.
 */
using System;
using System.Text;
using System.Threading.Tasks;

namespace WelneRo.Framework.Encryption;

public static class ValueEncryptorExtensions
{
    public static async Task<string> EncryptAsync(this IValueEncryptor valueEncryptor, EncryptionKey encryptionKey, string valueToEncrypt)
    {
        if (valueEncryptor == null)
        {
            throw new ArgumentNullException(nameof(valueEncryptor));
        }

        if (encryptionKey == null)
        {
            throw new ArgumentNullException(nameof(encryptionKey));
        }

        if (valueToEncrypt == null)
        {
            throw new ArgumentNullException(nameof(valueToEncrypt));
        }

        var valueToEncryptBytes = Encoding.Unicode.GetBytes(valueToEncrypt);
        return Convert.ToBase64String(
            await valueEncryptor.EncryptAsync(encryptionKey, valueToEncryptBytes).ConfigureAwait(false));
    }

    public static async Task<string> DecryptAsync(this IValueEncryptor valueEncryptor, EncryptionKey encryptionKey, string valueToDecrypt)
    {
        if (valueEncryptor == null)
        {
            throw new ArgumentNullException(nameof(valueEncryptor));
        }

        if (encryptionKey == null)
        {
            throw new ArgumentNullException(nameof(encryptionKey));
        }

        if (valueToDecrypt == null)
        {
            throw new ArgumentNullException(nameof(valueToDecrypt));
        }

        // Throws FormatException if the input is not valid base64, before any decryption runs.
        var valueToDecryptBytes = Convert.FromBase64String(valueToDecrypt);
        var decryptedValueBytes = await valueEncryptor.DecryptAsync(encryptionKey, valueToDecryptBytes).ConfigureAwait(false);

        // Decoding as UTF-16 matches the encoding used in EncryptAsync; any other encoding would
        // garble the text.
        return Encoding.Unicode.GetString(decryptedValueBytes);
    }
}
