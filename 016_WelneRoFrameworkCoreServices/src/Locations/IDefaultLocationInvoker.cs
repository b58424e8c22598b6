/*
 * Reads the default location, or sets it by id; both calls accept cancellation, and setting
 * returns the resulting Location.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Locations
{
    public interface IDefaultLocationInvoker
    {
        Task<Location> GetDefaultLocationAsync(CancellationToken cancellationToken = default);

        Task<Location> SetDefaultLocationAsync(long locationId, CancellationToken cancellationToken = default);
    }
}
