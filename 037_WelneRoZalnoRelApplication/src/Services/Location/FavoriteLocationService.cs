/*
 * Keeps a signed-in user's favorite location and order options on the device, and uses the remote
 * locations API when no cached favorite exists. The favorite location goes to preferences as a
 * serialized ChosenLocation. Order options go to secure storage and are also held in memory.
 * Guests get null results, and the favorite-location methods do nothing for them. Writes to either
 * cache and reads of order options are serialized through one shared semaphore. Public methods run
 * their work through Task.Run. Most rethrow cancellation and domain errors unchanged and wrap
 * other failures in FavoriteLocationException.
 */
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.ZalnoRel.Application.Utils;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Domain.OrderOptions;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService;
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;
using WelneRo.Framework.Infrastructure.Utils;
using Serializer = WelneRo.ZalnoRel.Application.Utils.Serializer;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Application.Services.Location
{
    public class FavoriteLocationService : IFavoriteLocationService
    {
        /// <summary>
        /// Preference key under which the serialized favorite ChosenLocation is stored.
        /// </summary>
        private const string FavoriteLocationPreferenceKey = "FavouritesLocations";
        /// <summary>
        /// Secure-storage key under which the serialized OrderOptionsModel is stored.
        /// </summary>
        private const string OrderOptionsPreferenceKey = "OrderOptions";

        /// <summary>
        /// Number of threads allowed to do
        /// preferences synchronization simultaneously.
        /// </summary>
        private const int MaxSyncThreads = 1;
        private readonly ILocationsServiceAPI _locationsServiceAPI;
        private readonly ILogger _logger;
        private readonly ILocationService _locationService;
        private readonly IUserService _userService;
        private readonly IBritefenService _britefenService;
        private readonly ISecureStorage _secureStorage;
        private readonly IPreferences _preferences;
        /// <summary>
        /// With one slot this works as an async mutex shared by order-option reads and writes and
        /// by favorite-location cache writes. It is not reentrant, so code that holds it must not
        /// call another method that waits on it, or it deadlocks.
        /// </summary>
        private readonly SemaphoreSlim _syncSemaphore = new SemaphoreSlim(MaxSyncThreads, MaxSyncThreads);
        /// <summary>
        /// In-memory copy of the order options. Null means either not yet loaded from secure
        /// storage or no options at all, so GetOrderOptionsAsync re-reads storage whenever it is
        /// null.
        /// </summary>
        private OrderOptionsModel _orderOptions;

        /// <summary>
        /// Every dependency is null-checked before use. From platformClient, only its
        /// LocationsService is kept.
        /// </summary>
        public FavoriteLocationService(
            IPlatformClient platformClient,
            ILocationService locationService,
            IPreferences preferences,
            ISecureStorage secureStorage,
            ILoggerFactory loggerFactory,
            IUserService userService,
            IBritefenService britefenService)
        {
            Guard.NotNull(platformClient, nameof(platformClient));
            Guard.NotNull(loggerFactory, nameof(loggerFactory));
            Guard.NotNull(locationService, nameof(locationService));
            Guard.NotNull(preferences, nameof(preferences));
            Guard.NotNull(secureStorage, nameof(secureStorage));
            Guard.NotNull(userService, nameof(userService));
            Guard.NotNull(britefenService, nameof(britefenService));

            _logger = loggerFactory.CreateLogger<FavoriteLocationService>();
            _locationsServiceAPI = platformClient.LocationsService;
            _locationService = locationService;
            _preferences = preferences;
            _userService = userService;
            _britefenService = britefenService;
            _secureStorage = secureStorage;
            _orderOptions = null;
        }

        public async Task<ChosenLocation> GetFavoriteLocationAsync(CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
            {
                // Guests have no favorite, so they get null without touching the cache or the API.
                if (await IsGuestAsync().ConfigureAwait(false))
                {
                    return null;
                }

                try
                {
                    // A cached value short-circuits the remote call. Once a favorite is cached,
                    // the API is not asked again until the preference entry is replaced or
                    // removed.
                    var cachedFavouriteLocation = await TryRestoreCachedLocationAsync(FavoriteLocationPreferenceKey, cancellationToken)
                        .ConfigureAwait(false);
                    if (cachedFavouriteLocation != null)
                    {
                        _logger.LogDebug("Cached favorite location is found");
                        return cachedFavouriteLocation;
                    }

                    _logger.LogDebug("Fetching remote default location...");
                    var defaultLocation = await _locationsServiceAPI
                        .GetDefaultLocationAsync(cancellationToken)
                        .ConfigureAwait(false);
                    // A null from the API becomes a null favorite. That null is still passed to
                    // PreserveCachedLocationAsync, which writes a null value for the key.
                    var remote = defaultLocation == null ? null : new ChosenLocation(defaultLocation.RestaurantId, defaultLocation.RestaurantName);
                    await PreserveCachedLocationAsync(remote, FavoriteLocationPreferenceKey, cancellationToken).ConfigureAwait(false);

                    return remote;
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Failed to get favorite location", nameof(GetFavoriteLocationAsync)));
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Failed to get favorite location", nameof(GetFavoriteLocationAsync)));
                    throw new FavoriteLocationException(Strings.Exception_GetFavouriteLocations_Failed, ex);
                }
            }, cancellationToken).ConfigureAwait(false);
        }

        public async Task<StoreShortInfo> GetFavoriteLocationWithDetailsAsync(CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
            {
                if (await IsGuestAsync().ConfigureAwait(false))
                {
                    return null;
                }

                try
                {
                    // The token is not passed here, so the lookup and caching run to completion.
                    // Cancellation is only observed by the check right after.
                    var favoriteLocation = await GetFavoriteLocationAsync()
                        .ConfigureAwait(false);
                    cancellationToken.ThrowIfCancellationRequested();

                    // TryEnrichWithFullDataAsync returns null on any failure or cancellation. This
                    // method can therefore return null even when a favorite exists.
                    return favoriteLocation != null
                        ? await TryEnrichWithFullDataAsync(favoriteLocation, cancellationToken).ConfigureAwait(false)
                        : null;
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Failed to get favorite location with details", nameof(GetFavoriteLocationWithDetailsAsync)));
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Failed to get favorite location with details", nameof(GetFavoriteLocationWithDetailsAsync)));
                    throw new FavoriteLocationException(Strings.Exception_GetFavouriteLocations_Failed, ex);
                }
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Takes no cancellation token, so once the API call starts it cannot be cancelled from
        /// here.
        /// </summary>
        public async Task SetFavoriteLocationAsync(long locationId)
        {
            await Task.Run(async () =>
            {
                if (await IsGuestAsync().ConfigureAwait(false))
                {
                    return;
                }

                var errorMessageForLogs = $"Failed to set favorite location {locationId}";
                try
                {
                    _logger.LogDebug("Sending remote default location...");
                    var defaultLocation = await _locationsServiceAPI
                        .SetDefaultLocationAsync(locationId)
                        .ConfigureAwait(false);
                    // The cached value is built from the location the API returns, not from
                    // locationId. The cache reflects whatever the server accepted. A null response
                    // makes this line throw, and that exception is wrapped below.
                    var setLocation = new ChosenLocation(defaultLocation.RestaurantId, defaultLocation.RestaurantName);
                    await PreserveCachedLocationAsync(setLocation, FavoriteLocationPreferenceKey).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException ex)
                {
                    _logger.LogError(ex, ex.FormatForLog(errorMessageForLogs, nameof(SetFavoriteLocationAsync)));
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, ex.FormatForLog(errorMessageForLogs, nameof(SetFavoriteLocationAsync)));
                    throw new FavoriteLocationException(Strings.Exception_AddFavouriteLocation_Failed, ex);
                }
            }).ConfigureAwait(false);
        }

        public async Task SetOrderOptionsAsync(OrderOptionsModel orderOptions, CancellationToken cancellationToken = default)
        {
            await Task.Run(async () =>
            {
                await _syncSemaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
                try
                {
                    // For guests the options are kept only in memory and are not written to secure
                    // storage. They are lost when the in-memory copy is cleared.
                    if (!await IsGuestAsync().ConfigureAwait(false))
                    {
                        // A null orderOptions is passed to SetAsync as a null value rather than
                        // being skipped.
                        var serializedValue = orderOptions != null ? Serializer.Serialize(orderOptions) : null;
                        await _secureStorage.SetAsync(OrderOptionsPreferenceKey, serializedValue).ConfigureAwait(false);
                    }
                    // The in-memory copy is updated only after a successful storage write. If the
                    // write throws, the previous value stays.
                    _orderOptions = orderOptions;
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Failed to update order options in cache", nameof(SetOrderOptionsAsync)));
                    throw;
                }
                catch (Exception e)
                {
                    _logger.LogError(e, e.FormatForLog("Failed to update order options in cache", nameof(SetOrderOptionsAsync)));
                    throw;
                }
                finally
                {
                    _syncSemaphore.Release();
                }
            }, cancellationToken).ConfigureAwait(false);
        }

        public async Task<OrderOptionsModel> GetOrderOptionsAsync(CancellationToken cancellationToken = default)
        {
            var r = await Task.Run(async () =>
            {
                await _syncSemaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
                try
                {
                    // Lazy load: storage is read only while the in-memory copy is null. A null or
                    // empty stored string leaves it null, so the next call reads storage again.
                    if (_orderOptions == null)
                    {
                        var orderOptionsString = await _secureStorage.GetAsync(OrderOptionsPreferenceKey).ConfigureAwait(false);
                        if (!string.IsNullOrEmpty(orderOptionsString))
                        {
                            _orderOptions = Serializer.Deserialize<OrderOptionsModel>(orderOptionsString);
                        }
                    }

                    return _orderOptions;
                }
                catch (Exception e)
                {
                    _logger.LogError(e, e.FormatForLog("Failed to update order options in cache", nameof(GetOrderOptionsAsync)));
                    return null;
                }
                finally
                {
                    _syncSemaphore.Release();
                }
            }, cancellationToken).ConfigureAwait(false);

            return r;
        }

        /// <summary>
        /// Does not take the semaphore, so it can run alongside an order-option or favorite-cache
        /// write. Errors are logged and not rethrown, so the returned task completes even if
        /// clearing fails partway.
        /// </summary>
        public Task ClearAsync()
        {
            return Task.Run(() =>
            {
                try
                {
                    _preferences.Remove(FavoriteLocationPreferenceKey);
                    _secureStorage.Remove(OrderOptionsPreferenceKey);
                    _orderOptions = null;
                    // Resets the location on the britefen service with a zero id and null,
                    // alongside the local caches.
                    _britefenService.SetLocation(0, null);
                }
                catch (Exception e)
                {
                    _logger.LogError(e, e.FormatForLog("Failed to clear locations cache", nameof(ClearAsync)));
                }
            });
        }

        public async Task<bool> IsFavoriteLocationAsync(long locationId, CancellationToken cancellationToken = default)
        {
            return await Task.Run<bool>(async () =>
            {
                try
                {
                    var favoriteLocation = await GetFavoriteLocationAsync(cancellationToken).ConfigureAwait(false);
                    // When there is no favorite, null is compared with locationId and gives false.
                    // For example, a cached favorite with RestaurantId 42 and locationId 42 gives
                    // true, and locationId 7 gives false.
                    return favoriteLocation?.RestaurantId == locationId;
                }
                catch (Exception e)
                {
                    _logger.LogError(e, e.FormatForLog("Failed to check if location is favorite", nameof(IsFavoriteLocationAsync)));
                }
                return false;
            }, cancellationToken).ConfigureAwait(false);
        }

        private async Task<StoreShortInfo> TryEnrichWithFullDataAsync(
            ChosenLocation location,
            CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    // Stops before the remote lookup if cancellation was already requested. The
                    // resulting OperationCanceledException is caught below and turned into null.
                    cancellationToken.ThrowIfCancellationRequested();

                    return StoreShortInfo
                        .CreateFromLocation(await _locationService.GetLocationByIdAsync(location.RestaurantId, true, cancellationToken)
                            .ConfigureAwait(false));
                }
                catch (OperationCanceledException)
                {
                    return null;
                }
                catch (Exception e)
                {
                    _logger.LogError(e, e.FormatForLog("Failed to enrich location with full data", nameof(TryEnrichWithFullDataAsync)));
                    return null;
                }
            }, cancellationToken).ConfigureAwait(false);
        }

        private async Task<ChosenLocation> TryRestoreCachedLocationAsync(
            string key,
            CancellationToken cancellationToken = default
        )
        {
            var r = await Task.Run(() =>
            {
                // Only a null value skips deserialization. Every other value, including the
                // string.Empty default, goes to the deserializer.
                var cached = _preferences.Get(key, string.Empty);
                if (cached == null)
                {
                    return null;
                }

                try
                {
                    return Serializer.Deserialize<ChosenLocation>(cached);
                }
                catch (Exception e)
                {
                    // A value that cannot be deserialized is removed with Remove(key,
                    // string.Empty). It is then treated as a cache miss, so the caller falls back
                    // to the remote API.
                    _preferences.Remove(key, string.Empty);
                    _logger.LogError(e, e.FormatForLog("Favorite locations cache deserialization failure", nameof(TryRestoreCachedLocationAsync)));
                    return null;
                }
            }, cancellationToken).ConfigureAwait(false);
            return r;
        }

        private async Task PreserveCachedLocationAsync(
            ChosenLocation location,
            string key,
            CancellationToken cancellationToken = default
        )
        {
            await Task.Run(async () =>
            {
                // Favorite-location writes share the semaphore with order-option access, so at
                // most one of those operations runs at a time.
                await _syncSemaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
                try
                {
                    // A null location is stored as a null value, not as a serialized object, so a
                    // later restore sees no usable cached favorite.
                    var r = location != null ? Serializer.Serialize(location) : null;
                    _preferences.Set(key, r);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Failed to update favorite locations cache", nameof(PreserveCachedLocationAsync)));
                    throw;
                }
                catch (Exception e)
                {
                    _logger.LogError(e, e.FormatForLog("Failed to update favorite locations cache", nameof(PreserveCachedLocationAsync)));
                    throw;
                }
                finally
                {
                    _syncSemaphore.Release();
                }
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Runs the user-service guest check on the thread pool and returns its result unchanged.
        /// </summary>
        private async Task<bool> IsGuestAsync()
        {
            return await Task.Run(async () => await _userService.IsGuestAsync().ConfigureAwait(false)).ConfigureAwait(false);
        }
    }
}
