/*
 * Service contract for the default location: get it with an optional forced sync, set it by id,
 * and observe changes; setting returns only a Task, not the new Location.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Locations
{
    public interface IDefaultLocationService
    {
        IObservable<Location> DefaultLocationChanged { get; }
        
        Task<Location> GetDefaultLocationAsync(bool forceSync = false, CancellationToken cancellationToken = default);

        Task SetDefaultLocationAsync(long locationId, CancellationToken cancellationToken = default);
    }
}
