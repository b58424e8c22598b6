using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Resources;

namespace WelneRo.BrilaRex.Application.Services.Locations
{
    /// <summary>
    /// The platform keeps one favorite location per user, its default location: the favorites are that
    /// location alone, adding a favorite makes it the default, and the default can be replaced but not
    /// removed. Every change is published with the new list, after the current one.
    /// </summary>
    public class FavoriteLocationService : IFavoriteLocationService
    {
        private readonly IDefaultLocationService _defaultLocationService;
        private readonly Subject<IReadOnlyCollection<Location>> _favoriteLocationsChanged = new Subject<IReadOnlyCollection<Location>>();

        public FavoriteLocationService(IDefaultLocationService defaultLocationService)
        {
            _defaultLocationService = defaultLocationService ?? throw new ArgumentNullException(nameof(defaultLocationService));
        }

        /// <summary>
        /// Each subscriber first gets the current favorites (when they can be read), then every change.
        /// </summary>
        public IObservable<IReadOnlyCollection<Location>> FavoriteLocationsChanged =>
            Observable.FromAsync(GetFavoriteLocationsAsync).OnErrorResumeNext(_favoriteLocationsChanged);

        public async Task<IReadOnlyCollection<Location>> GetFavoriteLocationsAsync(CancellationToken cancellationToken = default)
        {
            var location = await _defaultLocationService.GetDefaultLocationAsync(false, cancellationToken).ConfigureAwait(false);
            return location == null ? Array.Empty<Location>() : new[] { location };
        }

        public async Task AddFavoriteLocationAsync(long locationId, CancellationToken cancellationToken = default)
        {
            await _defaultLocationService.SetDefaultLocationAsync(locationId, cancellationToken).ConfigureAwait(false);
            _favoriteLocationsChanged.OnNext(await GetFavoriteLocationsAsync(cancellationToken).ConfigureAwait(false));
        }

        public Task RemoveFavoriteLocationAsync(long locationId, CancellationToken cancellationToken = default)
        {
            throw new OperationNotSupportedException(Strings.FavoriteLocationRemoveError_Description);
        }

        public async Task<bool> IsFavoriteLocation(long locationId, CancellationToken cancellationToken = default)
        {
            var location = await _defaultLocationService.GetDefaultLocationAsync(false, cancellationToken).ConfigureAwait(false);
            return location?.LocationInfo.LocationId == locationId;
        }
    }
}
