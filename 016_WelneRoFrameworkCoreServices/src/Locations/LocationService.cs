/*
 * Wraps a locations platform invoker to search stores by keyword, rectangle or radius, measure
 * driving distance, look up a store by numeric or external id, and suggest typeahead addresses.
 * Each public call runs its work through Task.Run with the caller's token. Cancellation passes
 * through, and errors the ErrorResponseHandler accepts are rethrown in its bounded form. Other
 * failures are logged: searches then return empty results, id lookups throw LocationException, and
 * the Try variants return null. Numeric-id lookups share one in-memory cache keyed "id_<id>" for a
 * day. All distances use imperial units.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Infrastructure.Cache;
using WelneRo.Framework.Infrastructure.Cache.CacheFactory;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Resources;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Locations
{
    /// <inheritdoc />
    public class LocationService : ILocationService
    {
        /// <summary>
        /// Every search request built below carries page count 1 and page size 500. This class
        /// never asks for further pages.
        /// </summary>
        private const int PageCount = 1;
        private const int PageSize = 500;
        /// <summary>
        /// Passed into every search parameters object, so every search asks to include offline
        /// stores.
        /// </summary>
        private const bool IncludeOfflineStores = true;
        /// <summary>
        /// Sent with the distance matrix request in TryGetDistanceBetweenCoordinatesAsync.
        /// </summary>
        private const string TravelMode = "driving";
        /// <summary>
        /// Prefix of the cache keys made by GenerateCacheId.
        /// </summary>
        private const string RestaurantIdPrefix = "id";

        public LocationService(
            ICacheFactory cacheFactory,
            ILoggerFactory loggerFactory,
            ILocationsInvoker locationsPlatformInvoker,
            IErrorResponseHandler errorResponseHandler)
        {
            // The memory cache is obtained once here and shared by all calls on this instance.
            // Only the numeric-id lookup reads and writes it.
            LocationCacheService = cacheFactory.CreateMemoryCacheService();
            Logger = loggerFactory.CreateLogger<LocationService>();
            LocationsPlatformInvoker = locationsPlatformInvoker;
            ErrorResponseHandler = errorResponseHandler;
        }

        /// <summary>
        /// Service for register STORE locations cache
        /// </summary>
        protected ICacheService LocationCacheService { get; }

        protected ILogger Logger { get; }
        protected ILocationsInvoker LocationsPlatformInvoker { get; }
        protected IErrorResponseHandler ErrorResponseHandler { get; }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<LocationShort>> CommonLocationsSearchAsync(
            string keyword,
            IEnumerable<DeliveryMode> supportedDeliveryModes,
            Point userLocation,
            CancellationToken cancellationToken = default)
        {
            // Because the token is also given to Task.Run, a token that is already cancelled
            // yields a cancelled task without running the body.
            return await Task.Run(
                async () =>
                {
                    var result = new List<LocationShort>();
                    try
                    {
                        // Stops before the platform call if cancellation arrived between
                        // scheduling and running.
                        cancellationToken.ThrowIfCancellationRequested();

                        // A null userLocation becomes a null string through ?. instead of
                        // throwing. The unit code is always the imperial one.
                        var searchParams = new CommonLocationSearchParams(keyword, IncludeOfflineStores, supportedDeliveryModes, userLocation?.ToString(), DistanceConverter.GetUnitModeCode(DistanceUnitMode.Imperial), PageCount, PageSize);
                        var locations = await LocationsPlatformInvoker.CommonSearchAsync(searchParams, cancellationToken).ConfigureAwait(false);

                        // A null reply from the invoker is treated as no matches.
                        var verifiedResult = locations ?? new List<LocationShort>();

                        result.AddRange(verifiedResult);
                    }
                    catch (OperationCanceledException)
                    {
                        // Rethrown as is, so cancellation is not logged and swallowed by the
                        // general catch below.
                        throw;
                    }
                    catch (Exception ex) when (ErrorResponseHandler.TryHandle(ex, out var boundedException, cancellationToken))
                    {
                        // The filter lets TryHandle decide whether the error is one it maps. When
                        // it is, the bounded exception is thrown in place of the original.
                        boundedException.Rethrow();
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is only logged. Because AddRange is the last step in
                        // the try, result is still empty here and the caller gets an empty list.
                        Logger.LogError(ex, ex.FormatForLog("Search location by search query failed"));
                    }

                    // Removes repeated entries using LocationShort's own equality. Only this
                    // keyword search deduplicates; the bounds and radius searches do not.
                    return result.Distinct()?.ToList();
                },
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<LocationShort>> GetLocationsInBoundsAsync(Bounds bounds, IEnumerable<DeliveryMode> supportedDeliveryModes, Point userLocation, CancellationToken cancellationToken = default)
        {
            // Follows the same pattern as the keyword search: check cancellation, build
            // parameters, call the invoker, and fall back to empty on failure.
            return await Task.Run(
                async () =>
                {
                    var result = new List<LocationShort>();

                    try
                    {
                        cancellationToken.ThrowIfCancellationRequested();

                        var distanceUnit = DistanceConverter.GetUnitModeCode(DistanceUnitMode.Imperial);

                        Logger.LogDebug($"GetLocationsInBoundsAsync, start, center {bounds.Center}, north west {bounds.NorthWest}, south east {bounds.SouthEast}");
                        // The rectangle is sent as one string, the north-west corner and then the
                        // south-east corner, each formatted by Point.ToString and joined with ';'.
                        var searchParams = new LocationRectangleSearchParams($"{bounds.NorthWest};{bounds.SouthEast}", IncludeOfflineStores, supportedDeliveryModes, userLocation?.ToString(), distanceUnit, PageCount, PageSize);
                        var locations = await LocationsPlatformInvoker.SearchByRectangleAsync(searchParams, cancellationToken).ConfigureAwait(false);

                        var verifiedLocations = locations ?? new List<LocationShort>();

                        result.AddRange(verifiedLocations);
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (Exception ex) when (ErrorResponseHandler.TryHandle(ex, out var boundedException, cancellationToken))
                    {
                        boundedException.Rethrow();
                    }
                    catch (Exception ex)
                    {
                        // A failure here, including a null bounds whose dereference throws inside
                        // the try, is logged and yields an empty list unless TryHandle maps it.
                        Logger.LogError(ex, ex.FormatForLog("Location in bounds failed"));
                    }

                    return result;
                },
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<LocationShort>> GetLocationsInRadiusAsync(Point center, int radius, IEnumerable<DeliveryMode> supportedDeliveryModes, Point userLocation, CancellationToken cancellationToken = default)
        {
            return await Task.Run(
                async () =>
                {
                    var result = new List<LocationShort>();

                    try
                    {
                        cancellationToken.ThrowIfCancellationRequested();

                        // The unit is fixed to imperial, so the conversion below always runs. The
                        // unit code sent must match the converted radius.
                        var distanceUnitMode = DistanceUnitMode.Imperial;
                        if (distanceUnitMode == DistanceUnitMode.Imperial)
                        {
                            // The radius arrives in kilometres and is converted to miles rounded
                            // up, so 5 km becomes 4, and 1 km becomes 1.
                            radius = (int)Math.Ceiling(DistanceConverter.GetMilesFromKilometers(radius).Value);
                        }

                        var distanceUnit = DistanceConverter.GetUnitModeCode(distanceUnitMode);


                        Logger.LogDebug($"GetLocationsInRadiusAsync, start, center {center}");
                        // center is dereferenced with no null check. A null center throws inside
                        // the try and ends in the general catch with an empty result.
                        var searchParams = new LocationRadiusSearchParams(center.ToString(), radius, IncludeOfflineStores, supportedDeliveryModes, userLocation?.ToString(), distanceUnit, PageCount, PageSize);
                        var locations = await LocationsPlatformInvoker.SearchByRadiusAsync(searchParams, cancellationToken).ConfigureAwait(false);

                        var verifiedLocations = locations ?? new List<LocationShort>();

                        result.AddRange(verifiedLocations);
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (Exception ex) when (ErrorResponseHandler.TryHandle(ex, out var boundedException, cancellationToken))
                    {
                        boundedException.Rethrow();
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ex, ex.FormatForLog("Location in radius failed"));
                    }

                    return result;
                },
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<double?> TryGetDistanceBetweenCoordinatesAsync(Point firstCoordinate, Point secondCoordinate, CancellationToken cancellationToken = default)
        {
            // Unlike the other methods, failures and cancellation inside the body both end in null
            // rather than an exception.
            return await Task.Run(
                async () =>
                {
                    try
                    {
                        var distanceUnit = DistanceConverter.GetUnitModeCode(DistanceUnitMode.Imperial);
                        // Builds a driving request from the first coordinate to the second. A null
                        // coordinate throws here and is logged, so the method returns null.
                        var searchParams = new MatrixSearchParams(firstCoordinate.ToString(), secondCoordinate.ToString(), TravelMode, distanceUnit);

                        var searchResult = await LocationsPlatformInvoker.GetDistanceToLocationAsync(searchParams, cancellationToken).ConfigureAwait(false);

                        // A null matrix response skips the conversion and the method falls through
                        // to return null.
                        if (searchResult != null)
                        {
                            // Picks the first row that has any element with a distance, then reads
                            // that row's first element. A missing rows list or element gives a
                            // null metre value.
                            var distanceInMeters = searchResult.Rows
                                                              ?.FirstOrDefault(r => r.Elements.FirstOrDefault(e => e.Distance != null) != null)
                                                              ?.Elements
                                                              ?.FirstOrDefault()
                                                              ?.Distance?.Value;

                            // The metre value, or null when none was found, is converted to the
                            // imperial unit by DistanceConverter.
                            return DistanceConverter.GetConvertedDistanceFromMeters(distanceInMeters, DistanceUnitMode.Imperial);
                        }
                    }
                    catch (OperationCanceledException)
                    {
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ex, ex.FormatForLog("Location receiving failed"));
                    }

                    // Reached on a null response, on cancellation and on any logged failure.
                    return null;
                },
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<Location> GetLocationByIdAsync(long restaurantId, bool forceRefresh, CancellationToken cancellationToken = default)
        {
            return await Task.Run(
                async () =>
                {
                    try
                    {
                        // For example, restaurant 42 maps to the key "id_42".
                        var cacheId = GenerateCacheId(restaurantId);

                        // forceRefresh only skips the read; the freshly fetched location is still
                        // written back to the cache below.
                        if (!forceRefresh)
                        {
                            var locationFromCache = await LocationCacheService.GetAsync<Location>(cacheId);

                            // A null from the cache counts as a miss and leads to a platform
                            // fetch.
                            if (locationFromCache != null)
                            {
                                return locationFromCache;
                            }
                        }

                        var location = await FetchLocationByIdAsync(restaurantId, cancellationToken);

                        // Stores the fetched location for one day, so later calls without
                        // forceRefresh are served from memory until it expires.
                        await LocationCacheService.AddAsync(cacheId, location, TimeSpan.FromDays(1));

                        return location;
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (Exception ex) when (ErrorResponseHandler.TryHandle(ex, out var boundedException, cancellationToken))
                    {
                        boundedException.Rethrow();
                        // A bare throw follows so that this path ends in an exception, keeping
                        // every path of the lambda a return or a throw.
                        throw;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ex, ex.FormatForLog("Location receiving failed"));
                        // Unmapped errors are logged and then wrapped with the localized message,
                        // keeping the original as the inner exception.
                        throw new LocationException(Strings.LocationReceivingFailed_Error, ex);
                    }
                },
                cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// A thin pass-through with no error handling of its own. The calling try blocks catch what
        /// it throws.
        /// </summary>
        protected async Task<Location> FetchLocationByIdAsync(long restaurantId, CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
                              await LocationsPlatformInvoker
                                   .GetLocationByIdAsync(restaurantId, cancellationToken)
                                   .ConfigureAwait(false),
                cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// This overload looks a store up by external id and returns the short form, which callers
        /// map to a full Location.
        /// </summary>
        protected async Task<LocationShort> FetchLocationByIdAsync(string externalId, CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
                              await LocationsPlatformInvoker
                                   .GetLocationByExternalIdAsync(externalId, cancellationToken)
                                   .ConfigureAwait(false),
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public Task<Location> GetLocationByIdAsync(long restaurantId, CancellationToken cancellationToken = default)
        {
            // Calls the cache-aware overload with forceRefresh false, so a cached entry is used
            // when present.
            return GetLocationByIdAsync(restaurantId, false, cancellationToken);
        }

        /// <inheritdoc />
        public async Task<Location> GetLocationByIdAsync(string externalId, CancellationToken cancellationToken = default)
        {
            // The external-id lookup never touches the cache; each call goes to the platform.
            return await Task.Run(async () =>
                {
                    try
                    {
                        var locationShort = await FetchLocationByIdAsync(externalId, cancellationToken);

                        // A store that is not found stays null; otherwise its short form is mapped
                        // to a full Location.
                        return locationShort != null ? LocationShortMapper.ToLocation(locationShort) : null;
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (Exception ex) when (ErrorResponseHandler.TryHandle(ex, out var boundedException, cancellationToken))
                    {
                        boundedException.Rethrow();
                        throw;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ex, ex.FormatForLog("Location receiving failed"));
                        // Same policy as the numeric lookup: log the error and wrap it in
                        // LocationException with the original as the inner exception.
                        throw new LocationException(Strings.LocationReceivingFailed_Error, ex);
                    }
                },
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<Location> TryGetLocationByIdAsync(long restaurantId, CancellationToken cancellationToken = default)
        {
            // Uses the cache, because forceRefresh is false.
            return await TryGetLocationByIdAsync(restaurantId, false, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<Location> TryGetLocationByIdAsync(long restaurantId, bool forceRefresh, CancellationToken cancellationToken = default)
        {
            // Any failure other than cancellation, including LocationException and the bounded
            // exception from the handler, becomes a null result.
            try
            {
                return await GetLocationByIdAsync(restaurantId, forceRefresh, cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// typeahead address service
        /// </summary>
        public async Task<IReadOnlyCollection<AddressInfo>> SearchTypeaheadAddressesAsync(
            TypeaheadAddressSearchParams searchParams,
            CancellationToken cancellationToken = default)
        {
            // Passes the caller's parameters straight to the invoker without checking them.
            return await Task.Run(
                async () =>
                {
                    // Stays null when the invoker throws an error that is only logged.
                    IReadOnlyCollection<AddressInfo> result = null;
                    try
                    {
                        result = await LocationsPlatformInvoker.SearchTypeaheadAddressesAsync(
                            searchParams,
                            cancellationToken).ConfigureAwait(false);
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (Exception ex) when (ErrorResponseHandler.TryHandle(ex, out var boundedException, cancellationToken))
                    {
                        // As in the searches, a mapped error is thrown as the handler's bounded
                        // exception.
                        boundedException.Rethrow();
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ex, ex.FormatForLog("Location receiving failed"));
                    }

                    // A null reply and a logged failure both become an empty list.
                    var verifiedResult = result ?? new List<AddressInfo>();

                    return verifiedResult;
                },
                cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Joins the prefix and the id with an underscore: 42 gives "id_42" and -5 gives "id_-5".
        /// GetLocationByIdAsync uses the same key for both reading and writing.
        /// </summary>
        protected string GenerateCacheId(long id)
        {
            return $"{RestaurantIdPrefix}_{id}";
        }
    }
}
