/*
 * Encrypts and decrypts byte arrays with a key the caller supplies, both asynchronously.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Encryption
{
    public interface IValueEncryptor
    {
        Task<byte[]> EncryptAsync(EncryptionKey encryptionKey, byte[] valueToEncrypt);

        Task<byte[]> DecryptAsync(EncryptionKey encryptionKey, byte[] valueToDecrypt);
    }
}
