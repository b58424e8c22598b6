/*
 * Gets favorites from the platform as a list of ids, then resolves each id into a full location in
 * turn. Add and remove change the platform list first and then read the whole list again to
 * publish it. FavoriteLocationsChanged starts with a fetch bound to the subscription. Whether that
 * fetch ends normally or with an error, OnErrorResumeNext moves the subscriber on to the change
 * subject, so a failed first read is skipped silently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Mitenex.Platform.Client.Services;
using WelneRo.Mitenex.Platform.Client.Services.Platform;

namespace WelneRo.Mitenex.Application.Services.Locations
{
    /// <summary>
    /// The signed-in user's favorite locations, kept by the platform; each is read in full through
    /// the location service. Every change is published with the new list, after the current one.
    /// </summary>
    public class FavoriteLocationService : IFavoriteLocationService
    {
        private readonly IPlatformClient _platformClient;
        private readonly ILocationService _locationService;
        /// <summary>
        /// The subject keeps no value, so a change reaches only the subscribers present when add or
        /// remove publishes it.
        /// </summary>
        private readonly Subject<IReadOnlyCollection<Location>> _favoriteLocationsChanged = new Subject<IReadOnlyCollection<Location>>();

        public FavoriteLocationService(IPlatformClient platformClient, ILocationService locationService)
        {
            _platformClient = platformClient ?? throw new ArgumentNullException(nameof(platformClient));
            _locationService = locationService ?? throw new ArgumentNullException(nameof(locationService));
        }

        /// <summary>
        /// Each subscriber first gets the current favorites (when they can be read), then every change.
        /// </summary>
        public IObservable<IReadOnlyCollection<Location>> FavoriteLocationsChanged =>
            Observable.FromAsync(GetFavoriteLocationsAsync).OnErrorResumeNext(_favoriteLocationsChanged);

        /// <summary>
        /// A null reply from the platform counts as no favorites. Lookups run one after another in
        /// the platform's order, and their cost grows with the number of favorites.
        /// </summary>
        public async Task<IReadOnlyCollection<Location>> GetFavoriteLocationsAsync(CancellationToken cancellationToken = default)
        {
            var favorites = await _platformClient.PlatformService.GetFavoriteLocationsAsync(cancellationToken).ConfigureAwait(false);
            var locations = new List<Location>();
            foreach (var favorite in favorites ?? Enumerable.Empty<Platform.Client.Services.Platform.Models.FavoriteLocation>())
            {
                // The id is read through LocationData.LocationInfo without null checks, so each
                // platform entry must carry both.
                var location = await _locationService.TryGetLocationByIdAsync(favorite.LocationData.LocationInfo.LocationId, cancellationToken).ConfigureAwait(false);
                // A favorite whose location cannot be found is dropped, so the result can be
                // shorter than the platform list.
                if (location != null)
                {
                    locations.Add(location);
                }
            }

            return locations;
        }

        public async Task AddFavoriteLocationAsync(long locationId, CancellationToken cancellationToken = default)
        {
            // If the re-read throws, the exception propagates and nothing is published, even
            // though the platform list has already changed.
            await _platformClient.PlatformService.AddFavoriteLocationsAsync(locationId, cancellationToken).ConfigureAwait(false);
            _favoriteLocationsChanged.OnNext(await GetFavoriteLocationsAsync(cancellationToken).ConfigureAwait(false));
        }

        public async Task RemoveFavoriteLocationAsync(long locationId, CancellationToken cancellationToken = default)
        {
            await _platformClient.PlatformService.DeleteFavoriteLocationsAsync(locationId, cancellationToken).ConfigureAwait(false);
            _favoriteLocationsChanged.OnNext(await GetFavoriteLocationsAsync(cancellationToken).ConfigureAwait(false));
        }

        public async Task<bool> IsFavoriteLocation(long locationId, CancellationToken cancellationToken = default)
        {
            var favorites = await GetFavoriteLocationsAsync(cancellationToken).ConfigureAwait(false);
            // A favorite whose location lookup returned null is not in the list, so it reports
            // false here.
            return favorites.Any(location => location.LocationInfo.LocationId == locationId);
        }
    }
}
