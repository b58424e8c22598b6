/*
 * Opens the application's own page in the store asynchronously.
 */
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Services.AppStore
{
    public interface IAppStoreService
    {
        Task OpenAppPageInStoreAsync();
    }
}
