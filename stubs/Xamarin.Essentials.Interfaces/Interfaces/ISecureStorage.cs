// Stand-in for Xamarin.Essentials.Interfaces.ISecureStorage: only the members the project calls.
using System.Threading.Tasks;

namespace Xamarin.Essentials.Interfaces
{
    public interface ISecureStorage
    {
        Task<string> GetAsync(string key);

        Task SetAsync(string key, string value);

        bool Remove(string key);

        void RemoveAll();
    }
}
