/*
 * Declares one asynchronous operation that opens the app's page in a store.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.AppStore
{
    public interface IAppStoreService
    {
        Task OpenAppPageInStoreAsync();
    }
}
