/*
 * Contract with one asynchronous, parameterless operation that returns no value.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.AppStartup
{
    public interface IAppStartupService
    {
        Task EnsureUpToDateAppStateAsync();
    }
}
