using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.Security
{
    /// <summary>
    /// Service for encrypting and decrypting data.
    /// </summary>
    public interface IEncryptionService
    {
        /// <summary>
        /// Encrypt data.
        /// </summary>
        /// <param name="dataToEncrypt">Data that should be encrypted.</param>
        /// <returns>Encrypted data value as a string.</returns>
        Task<string> EncryptAsync(string dataToEncrypt);

        /// <summary>
        /// Encrypt data.
        /// </summary>
        /// <param name="dataToEncrypt">Data that should be encrypted.</param>
        /// <returns>Encrypted data value as a bytes array.</returns>
        Task<byte[]> EncryptAsync(byte[] dataToEncrypt);

        /// <summary>
        /// Decrypt data.
        /// </summary>
        /// <param name="encryptedData">Data that should be decrypted.</param>
        /// <returns>Decrypted data value as a string.</returns>
        Task<string> DecryptAsync(string encryptedData);

        /// <summary>
        /// Decrypt data.
        /// </summary>
        /// <param name="encryptedData">Data that should be decrypted.</param>
        /// <returns>Decrypted data value as a bytes array.</returns>
        Task<byte[]> DecryptAsync(byte[] encryptedData);
    }
}
