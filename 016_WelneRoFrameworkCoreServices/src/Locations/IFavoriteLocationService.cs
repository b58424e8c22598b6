/*
 * Manages a set of favorite locations by id: read the set, add or remove entries, test whether an
 * id is a favorite, and observe the whole collection through a change stream.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Locations
{
    public interface IFavoriteLocationService
    {
        IObservable<IReadOnlyCollection<Location>> FavoriteLocationsChanged { get; }
        
        Task<IReadOnlyCollection<Location>> GetFavoriteLocationsAsync(CancellationToken cancellationToken = default);

        Task AddFavoriteLocationAsync(long locationId, CancellationToken cancellationToken = default);

        Task RemoveFavoriteLocationAsync(long locationId, CancellationToken cancellationToken = default);
        
        /// <summary>
        /// This method returns a Task despite lacking the Async suffix, so await it before using
        /// the bool.
        /// </summary>
        Task<bool> IsFavoriteLocation(long locationId, CancellationToken cancellationToken = default);
    }
}
