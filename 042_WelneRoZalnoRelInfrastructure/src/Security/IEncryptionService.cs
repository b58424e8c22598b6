/*
 * Asynchronous contract for encrypting and decrypting data, with overloads for strings and for
 * byte arrays.
 */
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Infrastructure.Security
{
    public interface IEncryptionService
    {
        Task<string> EncryptAsync(string dataToEncrypt);
        Task<byte[]> EncryptAsync(byte[] dataToEncrypt);
        Task<string> DecryptAsync(string encryptedData);
        Task<byte[]> DecryptAsync(byte[] encryptedData);
    }
}
