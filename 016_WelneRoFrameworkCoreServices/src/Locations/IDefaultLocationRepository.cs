/*
 * Stores the default Location through async get and set calls, and exposes an observable stream of
 * changes.
 */
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Locations
{
    public interface IDefaultLocationRepository
    {
        IObservable<Location> DefaultLocationChanged { get; }
        
        Task<Location> GetDefaultLocationAsync();

        Task SetDefaultLocationAsync(Location location);
    }
}
