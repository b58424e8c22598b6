/*
 * Supplies the encryption key asynchronously and lets callers discard it.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Encryption
{
    public interface IEncryptionKeyProvider
    {
        Task<EncryptionKey> GetEncryptionKeyAsync();

        void RemoveEncryptionKey();
    }
}
