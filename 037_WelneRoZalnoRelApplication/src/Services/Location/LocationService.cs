/*
 * Wraps the platform's locations and profiles clients for the app. It looks up single locations,
 * runs paged store searches by map bounds, radius, free text or delivery address, computes a
 * driving distance, and reads and saves a user's delivery addresses. Each method makes its
 * platform calls inside Task.Run and uses the same catch order: cancellation passes through
 * untouched, and other errors are logged and then either rethrown, wrapped in LocationException,
 * or swallowed so the caller gets partial or empty results. The paged searches share one loop
 * shape bounded by MaxPageSize and MaxPages, and they deduplicate the merged pages. The only
 * shared mutable state is the restaurant-id cache filled by GetLocationByIdAsync(long).
 */
namespace WelneRo.ZalnoRel.Application.Services.Location
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using Common.Resources;
    using Domain.Exceptions;
    using Domain.OrderOptions;
    using WelneRo.ZalnoRel.Application.Services.User;
    using WelneRo.ZalnoRel.Application.Services.User.Mappers;
    using Microsoft.Extensions.Logging;
    using Platform.Client.Services;
    using Platform.Client.Services.LocationsService;
    using ILocationsServiceAPI = Platform.Client.Services.LocationsService.ILocationsServiceAPI;
    using LocationShort = Platform.Client.Services.LocationsService.Models.LocationShort;
    using Xamarin.Essentials;
    using Platform.Client.Services.ProfilesService;
    using Platform.Client.Services.ProfilesService.Models;
    using Platform.Client.Services.LocationsService.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

    /// <summary>
    /// The catch blocks put OperationCanceledException first, ahead of the general Exception
    /// handler, so cancellation is never logged, wrapped or swallowed. Every unit mode sent to the
    /// service is imperial.
    /// </summary>
    public class LocationService : ILocationService
    {
        /// <summary>
        /// Used both as the requested page size and as the "page was full" test: a page with fewer
        /// than 400 items ends a search loop.
        /// </summary>
        private const int MaxPageSize = 400;
        /// <summary>
        /// The loops test page &lt;= MaxPages after incrementing, so a full page 20 still allows a
        /// 21st request. At most 21 × 400 = 8400 items are collected before Distinct.
        /// </summary>
        private const int MaxPages = 20;

        /// <summary>
        /// Sent only to the distance endpoint in TryGetDistanceBetweenCoordinatesAsync.
        /// </summary>
        private const string TravelMode = "driving";

        private readonly ILocationsServiceAPI _locationsServiceApi;
        private readonly ILogger _logger;
        /// <summary>
        /// Keyed by restaurant id and read and written only by GetLocationByIdAsync(long). It is a
        /// concurrent dictionary because calls run on thread-pool threads through Task.Run and may
        /// overlap. Nothing here removes entries; only a forceRefresh call replaces one.
        /// </summary>
        private readonly ConcurrentDictionary<long, Platform.Client.Services.LocationsService.Models.Location> _locationsCache =
            new ConcurrentDictionary<long, Platform.Client.Services.LocationsService.Models.Location>();
        private readonly IUserService _userService;
        private readonly IProfilesServiceAPI _profilesServiceApi;

        /// <summary>
        /// Only platformClient and loggerFactory are guarded. A null userService is accepted here
        /// and fails only when GetDispatchAddressesAsync calls IsGuestAsync.
        /// </summary>
        public LocationService(IPlatformClient platformClient, ILoggerFactory loggerFactory, IUserService userService)
        {
            Guard.NotNull(platformClient, nameof(platformClient));
            Guard.NotNull(loggerFactory, nameof(loggerFactory));

            this._logger = loggerFactory.CreateLogger<LocationService>();
            this._locationsServiceApi = platformClient.LocationsService;
            this._userService = userService;
            this._profilesServiceApi = platformClient.ProfileService;
            Preferences.Set("my_key", "my_value");
        }

        /// <summary>
        /// Returns the cached Location for the restaurant id unless forceRefresh is set. Otherwise
        /// it fetches from the service and stores the result. If the token is already cancelled,
        /// Task.Run does not start the delegate and the returned task is cancelled.
        /// </summary>
        public async Task<Platform.Client.Services.LocationsService.Models.Location> GetLocationByIdAsync(long restaurantId, bool forceRefresh = false, CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
            {
                Guard.NotNull(restaurantId, nameof(restaurantId));

                var exceptionMessage = "Location receiving failed";

                try
                {
                    Platform.Client.Services.LocationsService.Models.Location result = null;

                    // forceRefresh skips only the read. The fetched value is still written at the
                    // next step, so a forced call also refreshes the entry for later callers.
                    if (!forceRefresh)
                    {
                        this._locationsCache.TryGetValue(restaurantId, out result);
                    }

                    // A cached null counts as a miss, so if the service returned null, every later
                    // call fetches again. Two overlapping misses for the same id both query the
                    // service, and the later write wins.
                    if (result == null)
                    {
                        result = await this._locationsServiceApi.GetLocationByRestaurantIdAsync(restaurantId, cancellationToken).ConfigureAwait(false);
                        this._locationsCache[restaurantId] = result;
                    }

                    return result;
                }
                catch (OperationCanceledException) { throw; }
                catch (WelneRo.ZalnoRel.Application.Domain.Exceptions.DomainException ex)
                {
                    // DomainException is rethrown unchanged so callers keep its type. Any other
                    // exception falls to the next handler and is wrapped.
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage));
                    throw;
                }
                catch (Exception ex)
                {
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage));
                    // The original exception becomes the inner exception, and the message comes
                    // from the localized resource string.
                    throw new LocationException(Strings.Exception_LocationReceivingFailed, ex);
                }
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Typeahead address search: the query and session token go to the service together, and
        /// each returned item is mapped one-to-one to DispatchAddressSearchInfo. Results are not
        /// cached or deduplicated.
        /// </summary>
        public Task<List<DispatchAddressSearchInfo>> SearchAddressAsync(string searchQuery, string sessionToken, System.Threading.CancellationToken token)
        {
            return Task.Run(async () =>
            {
                try
                {
                    var response = await _locationsServiceApi.SearchTypeaheadAddressesWithHttpMessagesAsync(new TypeaheadAddressSearchParams(searchQuery, sessionToken), null, token).ConfigureAwait(false);
                    // If Body is null, Select throws ArgumentNullException. That is caught by the
                    // general handler below and surfaces as LocationException.
                    return response.Body.Select(AddressInfoMapper.MapToDispatchAddressSearchInfo).ToList();
                }
                catch (OperationCanceledException) { throw; }
                catch (WelneRo.ZalnoRel.Application.Domain.Exceptions.DomainException ex)
                {
                    this._logger.LogError(ex, ex.FormatForLog("Search items request failed"));
                    throw;
                }
                catch (Exception ex)
                {
                    this._logger.LogError(ex, ex.FormatForLog("Search items request failed"));
                    throw new LocationException(Strings.Exception_LocationReceivingFailed, ex);
                }
            }, token);
        }

        /// <summary>
        /// Overload keyed by external id. Unlike the long overload it never touches the cache and
        /// returns a StoreShortInfo built from the service's short model.
        /// </summary>
        public async System.Threading.Tasks.Task<StoreShortInfo> GetLocationByIdAsync(string externalId, CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
            {
                // The guard sits outside the try, so a null id propagates through the task as-is
                // instead of being logged and wrapped in LocationException.
                Guard.NotNull(externalId, nameof(externalId));

                var exceptionMessage = $"Location receiving failed (by id = {externalId}).";

                try
                {
                    var locationByIdAsync =
                        await this._locationsServiceApi.GetLocationByExternalIdAsync(externalId, cancellationToken).ConfigureAwait(false);

                    return StoreShortInfo.CreateFromLocationShort(locationByIdAsync);
                }
                catch (OperationCanceledException) { throw; }
                catch (WelneRo.ZalnoRel.Application.Domain.Exceptions.DomainException ex)
                {
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage));
                    throw;
                }
                catch (Exception ex)
                {
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage));
                    throw new LocationException(Strings.Exception_LocationReceivingFailed, ex);
                }
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Collects every store in the map rectangle page by page. Errors other than cancellation
        /// are logged and swallowed, so callers get whatever pages arrived before the failure.
        /// </summary>
        public async System.Threading.Tasks.Task<IEnumerable<StoreShortInfo>> GetLocationsInBoundsAsync(Bounds bounds, Point userLocation, CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
            {
                var stopwatch = Stopwatch.StartNew();
                var exceptionMessage = "Location in bounds failed";

                var result = new List<StoreShortInfo>();

                try
                {
                    cancellationToken.ThrowIfCancellationRequested();

                    var page = 0;
                    // The unit code is computed once and reused for every page request.
                    var unitMode = DistanceConverter.GetUnitModeCode(DistanceUnitMode.Imperial);

                    this._logger.LogDebug(
                        $"GetLocationsInBoundsAsync, start, center {bounds.Center}, north west {bounds.GetNorthWest()}, south east {bounds.GetSouthEast()}");

                    IEnumerable<LocationShort> locations;

                    // Requests 1-based pages until one is empty, one holds fewer than MaxPageSize
                    // items, or the page limit is passed. For example, pages of 400, 400 and 150
                    // items mean three requests and 950 items before Distinct.
                    do
                    {
                        cancellationToken.ThrowIfCancellationRequested();

                        page++;

                        // The rectangle is sent as its center plus a "northwest;southeast" string
                        // built from the bounds. A null userLocation is passed through as null.
                        locations = await this._locationsServiceApi.SearchByRegionAsync(
                              bounds.Center.ToString(),
                              $"{bounds.GetNorthWest()};{bounds.GetSouthEast()}",
                              userLocation?.ToString(),
                              unitMode,
                              page,
                              MaxPageSize,
                              cancellationToken).ConfigureAwait(false);

                        // Count() enumerates the page; the loop condition counts it again.
                        this._logger.LogDebug($"GetLocationsInBoundsAsync, page {page}, {locations.Count()} items");

                        result.AddRange(locations.Select(StoreShortInfo.CreateFromLocationShort));
                    }
                    while (locations.Any() && locations.Count() == MaxPageSize && page <= MaxPages);
                }
                catch (OperationCanceledException) { throw; }
                catch (WelneRo.ZalnoRel.Application.Domain.Exceptions.DomainException ex)
                {
                    // No rethrow here or in the next handler. A failure on page 3 returns pages 1
                    // and 2, and a failure on page 1 returns an empty sequence.
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage));
                }
                catch (Exception ex)
                {
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage));
                }

                // Also reached after a swallowed error, so the finish log records the elapsed time
                // of failed searches too.
                stopwatch.Stop();

                this._logger.LogDebug(
                    $"GetLocationsInBoundsAsync, finish, elapsed {stopwatch.Elapsed} center {bounds.Center}");

                // Distinct drops items that appear more than once across pages, using
                // StoreShortInfo's default equality. It is deferred and is evaluated when the
                // caller enumerates it.
                return result.Distinct();
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// radius arrives in kilometers and is converted before sending. Paging, error swallowing
        /// and deduplication work as in GetLocationsInBoundsAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<IEnumerable<StoreShortInfo>> GetLocationsInRadiusAsync(Point center, int radius, Point userLocation, CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
            {
                var stopwatch = Stopwatch.StartNew();
                var exceptionMessage = "Location in radius failed";

                var result = new List<StoreShortInfo>();

                try
                {
                    cancellationToken.ThrowIfCancellationRequested();

                    var page = 0;
                    // The unit mode is fixed to imperial, so the conversion branch always runs. If
                    // it were set to metric, the kilometer radius would be sent unconverted
                    // together with the metric code.
                    var predefinedUnitMode = DistanceUnitMode.Imperial;

                    if (predefinedUnitMode == DistanceUnitMode.Imperial)
                    {
                        // The value is rounded up. For example, 10 km is 6.21 miles, which is sent
                        // as 7. Any positive radius becomes at least 1.
                        radius = (int)Math.Ceiling(DistanceConverter.GetMilesFromKilometers(radius).Value);
                    }

                    this._logger.LogDebug(
                        $"GetLocationsInRadiusAsync, start, center {center}");

                    IEnumerable<LocationShort> locations;

                    do
                    {
                        cancellationToken.ThrowIfCancellationRequested();

                        page++;

                        // The converted radius is used unchanged for every page request.
                        locations = await this._locationsServiceApi.SearchByRadiusAsync(
                              center.ToString(),
                              radius,
                              userLocation?.ToString(),
                              DistanceConverter.GetUnitModeCode(predefinedUnitMode),
                              page,
                              MaxPageSize,
                              cancellationToken).ConfigureAwait(false);

                        this._logger.LogDebug($"GetLocationsInRadiusAsync, page {page}, {locations.Count()} items");

                        result.AddRange(locations.Select(StoreShortInfo.CreateFromLocationShort));
                    }
                    while (locations.Any() && locations.Count() == MaxPageSize && page <= MaxPages);
                }
                catch (OperationCanceledException) { throw; }
                catch (WelneRo.ZalnoRel.Application.Domain.Exceptions.DomainException ex)
                {
                    // Logged and swallowed like the bounds search; pages collected so far are
                    // still returned.
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage));
                }
                catch (Exception ex)
                {
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage));
                }

                stopwatch.Stop();

                this._logger.LogDebug(
                    $"GetLocationsInRadiusAsync, finish, elapsed {stopwatch.Elapsed} center {center}");

                // Duplicates across pages are dropped by the same deferred Distinct.
                return result.Distinct();
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Free-text store search with the same paging, error swallowing and deduplication as the
        /// bounds search. Its log lines are labelled SearchLocationsByNameAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<IEnumerable<StoreShortInfo>> CommonLocationsSearchAsync(string searchQuery, Point userLocation, CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
            {
                var stopwatch = Stopwatch.StartNew();
                var exceptionMessage = "Search location by search query failed";

                var result = new List<StoreShortInfo>();

                try
                {
                    cancellationToken.ThrowIfCancellationRequested();

                    var page = 0;
                    var unitMode = DistanceConverter.GetUnitModeCode(DistanceUnitMode.Imperial);

                    this._logger.LogDebug($"SearchLocationsByNameAsync, start, request '{searchQuery}'");

                    IEnumerable<LocationShort> locations;

                    do
                    {
                        cancellationToken.ThrowIfCancellationRequested();

                        page++;

                        // Only the query, optional user location and paging values are sent; no
                        // area limits the search.
                        locations = await this._locationsServiceApi.CommonSearchAsync(
                              searchQuery,
                              userLocation?.ToString(),
                              unitMode,
                              page,
                              MaxPageSize,
                              cancellationToken).ConfigureAwait(false);

                        this._logger.LogDebug($"SearchLocationsByNameAsync, page {page}, {locations.Count()} items");

                        result.AddRange(locations.Select(StoreShortInfo.CreateFromLocationShort));
                    }
                    while (locations.Any() && locations.Count() == MaxPageSize && page <= MaxPages);
                }
                catch (OperationCanceledException) { throw; }
                catch (WelneRo.ZalnoRel.Application.Domain.Exceptions.DomainException ex)
                {
                    // Logged only, so a failed search returns the items already gathered or an
                    // empty sequence.
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage));
                }
                catch (Exception ex)
                {
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage));
                }

                stopwatch.Stop();

                this._logger.LogDebug($"SearchLocationsByNameAsync, finish, elapsed {stopwatch.Elapsed}");

                return result.Distinct();
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the driving distance converted from meters to the imperial unit. It returns null
        /// when the service gives no matrix or when any non-cancellation error occurs.
        /// </summary>
        public async System.Threading.Tasks.Task<double?> TryGetDistanceBetweenCoordinatesAsync(Point firstCoordinate, Point secondCoordinate, CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
            {
                var exceptionMessage = "Location receiving failed";

                try
                {
                    // The service gets the imperial code, but the value read back is treated as
                    // meters and converted afterwards.
                    var unitMode = DistanceConverter.GetUnitModeCode(DistanceUnitMode.Imperial);

                    var distanceMatrix = await this._locationsServiceApi.GetDistanceToLocationAsync(
                                 firstCoordinate.ToString(),
                                 secondCoordinate.ToString(),
                                 TravelMode,
                                 unitMode,
                                 null,
                                 cancellationToken).ConfigureAwait(false);

                    if (distanceMatrix != null)
                    {
                        // Picks the first row that has any element with a distance, then reads the
                        // first element of that row. Null Rows, no matching row or a null first
                        // element all give null through the ?. chain.
                        var distanceInMeters = distanceMatrix.Rows?
                                .FirstOrDefault(r => r.Elements.FirstOrDefault(e => e.Distance != null) != null)?.Elements?
                                .FirstOrDefault()?.Distance?.Value;

                        // distanceInMeters may be null here and is passed to the converter as is.
                        return DistanceConverter.GetConvertedDistanceFromMeters(distanceInMeters, DistanceUnitMode.Imperial);
                    }
                }
                catch (OperationCanceledException) { throw; }
                catch (WelneRo.ZalnoRel.Application.Domain.Exceptions.DomainException ex)
                {
                    // Failures are logged with the method name and swallowed, so the method falls
                    // through to return null.
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage, nameof(this.TryGetDistanceBetweenCoordinatesAsync)));
                }
                catch (Exception ex)
                {
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage, nameof(this.TryGetDistanceBetweenCoordinatesAsync)));
                }

                // Reached when distanceMatrix was null or after a logged error.
                return null;
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Creates a delivery address in the user's profile. It takes no cancellation token, so the
        /// work cannot be cancelled by the caller. Both error branches log and rethrow the original
        /// exception without wrapping it.
        /// </summary>
        public Task SaveDispatchAddressAsync(AddressInfo userAddress)
        {
            return Task.Run(async () =>
            {
                var exceptionMessage = "Location receiving failed";
                try
                {
                    // Street maps to Address and Alias maps to Label; the other fields copy across
                    // by name. A null userAddress throws while the request is built and is logged
                    // and rethrown like any other error.
                    await this._profilesServiceApi.CreateDeliveryAddressAsync(
                        new AddUpdateDeliveryAddress()
                        {
                            Address = userAddress.Street,
                            AddressCoordinate = userAddress.AddressCoordinate,
                            Apartment = userAddress.Apartment,
                            BuildingName = userAddress.BuildingName,
                            City = userAddress.City,
                            Floor = userAddress.Floor,
                            Label = userAddress.Alias,
                            ZipCode = userAddress.ZipCode
                        }).ConfigureAwait(false);
                }
                catch (OperationCanceledException) { throw; }
                catch (Domain.Exceptions.DomainException ex)
                {
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage, nameof(this.SaveDispatchAddressAsync)));
                    throw;
                }
                catch (Exception ex)
                {
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage, nameof(this.SaveDispatchAddressAsync)));
                    throw;
                }
            });
        }

        /// <summary>
        /// The guest check runs before Task.Run, so guests get an empty sequence without any
        /// profile request being made.
        /// </summary>
        public async Task<IEnumerable<AddressInfo>> GetDispatchAddressesAsync(CancellationToken cancellationToken)
        {
            if (await this._userService.IsGuestAsync().ConfigureAwait(false))
                return Enumerable.Empty<AddressInfo>();

            return await Task.Run(async () =>
            {
                var exceptionMessage = "Location receiving failed";
                try
                {
                    // Errors from this call, other than cancellation, are logged and swallowed
                    // below, so callers cannot tell a failure from having no saved addresses.
                    var response = await this._profilesServiceApi.GetDeliveryAddressesAsync(cancellationToken);

                    if (response != null)
                    {
                        // The mapped addresses are copied into a list at once, so the response is
                        // not re-enumerated later.
                        return new List<AddressInfo>(response.Select(x => AddressInfoMapper.MapToAddressInfo(x)));
                    }
                }
                catch (OperationCanceledException) { throw; }
                catch (Domain.Exceptions.DomainException ex)
                {
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage, nameof(this.GetDispatchAddressesAsync)));
                }
                catch (Exception ex)
                {
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage, nameof(this.GetDispatchAddressesAsync)));
                }

                // Reached when the response is null or after a logged error.
                return Enumerable.Empty<AddressInfo>();
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Finds stores for a chosen delivery address, paging and swallowing errors like the other
        /// searches. The page number lives in the request object instead of a local counter.
        /// </summary>
        public async System.Threading.Tasks.Task<IEnumerable<StoreShortInfo>> SearchByDeliveryAddressAsync(DispatchAddressSearchInfo addressInfo, CancellationToken cancellationToken)
        {
            return await Task.Run(async () =>
            {
                var stopwatch = Stopwatch.StartNew();
                var exceptionMessage = "Search restaurants by delivery address failed.";

                var result = new List<StoreShortInfo>();

                try
                {
                    cancellationToken.ThrowIfCancellationRequested();

                    this._logger.LogDebug($"SearchByDeliveryAddressAsync, start, request '{addressInfo}'");

                    IEnumerable<LocationShort> locations;
                    // The request object takes the result of GetUnitMode, not the code string that
                    // the other searches pass.
                    var unitMode = DistanceConverter.GetUnitMode(DistanceUnitMode.Imperial);

                    // One parameters object is reused for every request, with only Page changing.
                    // It starts at 0 and is incremented before each call, so the first request
                    // asks for page 1.
                    var parameters = new LocationDeliveryAddressSearchParams
                    {
                        StreetAddress = addressInfo.Street,
                        AddressCoordinate = addressInfo.AddressCoordinate,
                        City = addressInfo.City,
                        ZipCode = addressInfo.ZipCode,
                        PageSize = MaxPageSize,
                        Page = 0,
                        UnitMode = unitMode
                    };

                    do
                    {
                        cancellationToken.ThrowIfCancellationRequested();

                        parameters.Page++;

                        locations = await this._locationsServiceApi
                            .SearchByDeliveryAddressAsync(parameters, cancellationToken).ConfigureAwait(false);

                        this._logger.LogDebug($"SearchByDeliveryAddressAsync, page {parameters.Page}, {locations.Count()} items");

                        result.AddRange(locations.Select(StoreShortInfo.CreateFromLocationShort));
                    }
                    while (locations.Any() && locations.Count() == MaxPageSize && parameters.Page <= MaxPages);
                }
                catch (OperationCanceledException) { throw; }
                catch (Domain.Exceptions.DomainException ex)
                {
                    // Logged and swallowed, so the pages gathered before a failure are still
                    // returned.
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage));
                }
                catch (Exception ex)
                {
                    this._logger.LogError(ex, ex.FormatForLog(exceptionMessage));
                }

                stopwatch.Stop();

                this._logger.LogDebug($"SearchByDeliveryAddressAsync, finish, elapsed {stopwatch.Elapsed}");

                // The merged pages are deduplicated with StoreShortInfo's default equality, as in
                // the other searches.
                return result.Distinct();
            }, cancellationToken).ConfigureAwait(false);
        }
    }
}
