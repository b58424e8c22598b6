using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Threading;
using System;
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models;

namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService 
{
    /// <summary>
    /// Thin wrappers over ILocationsServiceAPI. Each operation comes as a blocking form and an
    /// async form; the blocking form only waits on the async one, and the async form only unwraps
    /// the response body.
    /// </summary>
    public static class LocationsServiceAPIExtensions
    {
            /// <summary>
            /// Return address info matching given search term
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            ///<param name="model">
            /// Parameters supplied to the SearchTypeaheadAddresses operation.
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.AddressInfo> SearchTypeaheadAddresses(this ILocationsServiceAPI operations, WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.TypeaheadAddressSearchParams model = default(WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.TypeaheadAddressSearchParams))
            {
                // GetAwaiter().GetResult() blocks the calling thread and rethrows the original
                // exception rather than an AggregateException. Calling it on a thread with a
                // single-threaded synchronization context can deadlock unless every await below
                // uses ConfigureAwait(false).
                return operations.SearchTypeaheadAddressesAsync(model).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Return address info matching given search term
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            ///<param name="model">
            /// Parameters supplied to the SearchTypeaheadAddresses operation.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.AddressInfo>> SearchTypeaheadAddressesAsync(this ILocationsServiceAPI operations, WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.TypeaheadAddressSearchParams model = default(WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.TypeaheadAddressSearchParams), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // ConfigureAwait(false) keeps the continuation off the caller's context, which is
                // what lets the blocking wrapper above wait without deadlocking. Null is passed
                // for custom headers, so no extra headers are sent.
                using (var _result = await operations.SearchTypeaheadAddressesWithHttpMessagesAsync(model, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned from inside the using block and the response wrapper is
                    // disposed afterwards. The deserialized body stays usable after that disposal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get list of saved favorite locations of current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.FavoriteLocation> GetFavoriteLocations(this ILocationsServiceAPI operations)
            {
                // Blocks like the other synchronous wrappers and has the same risk on a
                // single-threaded synchronization context.
                return operations.GetFavoriteLocationsAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get list of saved favorite locations of current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.FavoriteLocation>> GetFavoriteLocationsAsync(this ILocationsServiceAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The service has no user parameter here, so "current user" is whoever the
                // client's credentials identify.
                using (var _result = await operations.GetFavoriteLocationsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The list may be empty when the user has no favorites. Whether it can be null
                    // depends on the response body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Add a new location to favorite locations list of current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='restaurantId'>
            /// Restaurant id of the location to add to favorites
            /// </param>
            public static WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.FavoriteLocation AddFavoriteLocations(this ILocationsServiceAPI operations, long restaurantId)
            {
                // Blocks until the service answers; the returned FavoriteLocation is the entry the
                // service reports after adding it.
                return operations.AddFavoriteLocationsAsync(restaurantId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Add a new location to favorite locations list of current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='restaurantId'>
            /// Restaurant id of the location to add to favorites
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.FavoriteLocation> AddFavoriteLocationsAsync(this ILocationsServiceAPI operations, long restaurantId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Null custom headers and the caller's token are passed through unchanged.
                using (var _result = await operations.AddFavoriteLocationsWithHttpMessagesAsync(restaurantId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Remove a location from favorite locations list of current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='restaurantId'>
            /// Restaurant id of the location to remove from favorites
            /// </param>
            public static void DeleteFavoriteLocations(this ILocationsServiceAPI operations, long restaurantId)
            {
                // This wrapper has no result, so it only waits for the task, and any failure
                // surfaces as an exception.
                operations.DeleteFavoriteLocationsAsync(restaurantId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Remove a location from favorite locations list of current user
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='restaurantId'>
            /// Restaurant id of the location to remove from favorites
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task DeleteFavoriteLocationsAsync(this ILocationsServiceAPI operations, long restaurantId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                (await operations.DeleteFavoriteLocationsWithHttpMessagesAsync(restaurantId, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Get current user's default location from favorite locations
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.FavoriteLocation GetDefaultLocation(this ILocationsServiceAPI operations)
            {
                // Blocks on the async form in the same way as the other synchronous wrappers.
                return operations.GetDefaultLocationAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get current user's default location from favorite locations
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.FavoriteLocation> GetDefaultLocationAsync(this ILocationsServiceAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Body may be null if the service returns no content, for example when no default
                // has been set.
                using (var _result = await operations.GetDefaultLocationWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update current user's default location from favorite locations list
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='restaurantId'>
            /// Restaurant id of the location to be set as default
            /// </param>
            public static WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.FavoriteLocation SetDefaultLocation(this ILocationsServiceAPI operations, long restaurantId)
            {
                // The description expects restaurantId to be among the user's favorites. The
                // client does not check this and leaves it to the service.
                return operations.SetDefaultLocationAsync(restaurantId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update current user's default location from favorite locations list
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='restaurantId'>
            /// Restaurant id of the location to be set as default
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.FavoriteLocation> SetDefaultLocationAsync(this ILocationsServiceAPI operations, long restaurantId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response wrapper is disposed once Body has been read.
                using (var _result = await operations.SetDefaultLocationWithHttpMessagesAsync(restaurantId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search by keyword, city, state and zipcode
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='search'>
            /// Search text
            /// </param>
            /// <param name='userCoordinate'>
            /// User current coordinate
            /// </param>
            /// <param name='unitMode'>
            /// Unit measurement system (Mile or Kilometer)
            /// </param>
            /// <param name='page'>
            /// Specifies the page number
            /// </param>
            /// <param name='pageSize'>
            /// Item counts per page
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort> CommonSearch(this ILocationsServiceAPI operations, string search = default(string), string userCoordinate = default(string), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?))
            {
                // All parameters are optional. When they are null they are simply passed on, and
                // the service applies its own defaults for paging and units.
                return operations.CommonSearchAsync(search, userCoordinate, unitMode, page, pageSize).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search by keyword, city, state and zipcode
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='search'>
            /// Search text
            /// </param>
            /// <param name='userCoordinate'>
            /// User current coordinate
            /// </param>
            /// <param name='unitMode'>
            /// Unit measurement system (Mile or Kilometer)
            /// </param>
            /// <param name='page'>
            /// Specifies the page number
            /// </param>
            /// <param name='pageSize'>
            /// Item counts per page
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort>> CommonSearchAsync(this ILocationsServiceAPI operations, string search = default(string), string userCoordinate = default(string), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // userCoordinate is a string here, unlike the split latitude and longitude doubles
                // that Search uses. Its format is fixed by the service, not by this client.
                using (var _result = await operations.CommonSearchWithHttpMessagesAsync(search, userCoordinate, unitMode, page, pageSize, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result is one page only. Callers that want more results must raise page
                    // and call again.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search by keyword, city, state and zipcode
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='name'>
            /// Location name
            /// </param>
            /// <param name='address'>
            /// Street address
            /// </param>
            /// <param name='zipCode'>
            /// Zip code
            /// </param>
            /// <param name='city'>
            /// City
            /// </param>
            /// <param name='state'>
            /// State
            /// </param>
            /// <param name='country'>
            /// Country
            /// </param>
            /// <param name='userCoordinateLatitude'>
            /// The user's latitude
            /// </param>
            /// <param name='userCoordinateLongitude'>
            /// The user's longitude
            /// </param>
            /// <param name='unitMode'>
            /// Unit measurement system (Mile or Kilometer)
            /// </param>
            /// <param name='page'>
            /// Specifies the page number
            /// </param>
            /// <param name='pageSize'>
            /// Item counts per page
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort> Search(this ILocationsServiceAPI operations, string name = default(string), string address = default(string), string zipCode = default(string), string city = default(string), string state = default(string), string country = default(string), double? userCoordinateLatitude = default(double?), double? userCoordinateLongitude = default(double?), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?))
            {
                // Every filter is optional. The two coordinate halves are separate nullable
                // doubles, so passing only one of them is possible and it is up to the service how
                // to handle that.
                return operations.SearchAsync(name, address, zipCode, city, state, country, userCoordinateLatitude, userCoordinateLongitude, unitMode, page, pageSize).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search by keyword, city, state and zipcode
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='name'>
            /// Location name
            /// </param>
            /// <param name='address'>
            /// Street address
            /// </param>
            /// <param name='zipCode'>
            /// Zip code
            /// </param>
            /// <param name='city'>
            /// City
            /// </param>
            /// <param name='state'>
            /// State
            /// </param>
            /// <param name='country'>
            /// Country
            /// </param>
            /// <param name='userCoordinateLatitude'>
            /// The user's latitude
            /// </param>
            /// <param name='userCoordinateLongitude'>
            /// The user's longitude
            /// </param>
            /// <param name='unitMode'>
            /// Unit measurement system (Mile or Kilometer)
            /// </param>
            /// <param name='page'>
            /// Specifies the page number
            /// </param>
            /// <param name='pageSize'>
            /// Item counts per page
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort>> SearchAsync(this ILocationsServiceAPI operations, string name = default(string), string address = default(string), string zipCode = default(string), string city = default(string), string state = default(string), string country = default(string), double? userCoordinateLatitude = default(double?), double? userCoordinateLongitude = default(double?), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Arguments go through in declaration order, so this call must be kept in step
                // with the interface signature. Swapping two string arguments would still compile
                // but send wrong filters.
                using (var _result = await operations.SearchWithHttpMessagesAsync(name, address, zipCode, city, state, country, userCoordinateLatitude, userCoordinateLongitude, unitMode, page, pageSize, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search by center coordinate and radius around the center point
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='centerCoordinate'>
            /// Coordinate of the centerpoint
            /// </param>
            /// <param name='radius'>
            /// Radius from the centerpoint
            /// </param>
            /// <param name='userCoordinate'>
            /// User current coordinate
            /// </param>
            /// <param name='unitMode'>
            /// Unit measurement system (Mile or Kilometer)
            /// </param>
            /// <param name='page'>
            /// Specifies the page number
            /// </param>
            /// <param name='pageSize'>
            /// Item counts per page
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort> SearchByRadius(this ILocationsServiceAPI operations, string centerCoordinate, long? radius = default(long?), string userCoordinate = default(string), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?))
            {
                // centerCoordinate has no default and is required, while radius is nullable. The
                // unit of radius is not fixed here, though unitMode is what selects Mile or
                // Kilometer for the results.
                return operations.SearchByRadiusAsync(centerCoordinate, radius, userCoordinate, unitMode, page, pageSize).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search by center coordinate and radius around the center point
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='centerCoordinate'>
            /// Coordinate of the centerpoint
            /// </param>
            /// <param name='radius'>
            /// Radius from the centerpoint
            /// </param>
            /// <param name='userCoordinate'>
            /// User current coordinate
            /// </param>
            /// <param name='unitMode'>
            /// Unit measurement system (Mile or Kilometer)
            /// </param>
            /// <param name='page'>
            /// Specifies the page number
            /// </param>
            /// <param name='pageSize'>
            /// Item counts per page
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort>> SearchByRadiusAsync(this ILocationsServiceAPI operations, string centerCoordinate, long? radius = default(long?), string userCoordinate = default(string), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The coordinates are passed through as plain strings, and the client does not
                // check their format.
                using (var _result = await operations.SearchByRadiusWithHttpMessagesAsync(centerCoordinate, radius, userCoordinate, unitMode, page, pageSize, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search by center coordinate and four specific points
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='centerCoordinate'>
            /// Coordinate of the centerpoint
            /// </param>
            /// <param name='coordinates'>
            /// Four specific points that define the region
            /// </param>
            /// <param name='userCoordinate'>
            /// User current coordinate
            /// </param>
            /// <param name='unitMode'>
            /// Unit measurement system (Mile or Kilometer)
            /// </param>
            /// <param name='page'>
            /// Specifies the page number
            /// </param>
            /// <param name='pageSize'>
            /// Item counts per page
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort> SearchByRegion(this ILocationsServiceAPI operations, string centerCoordinate, string coordinates, string userCoordinate = default(string), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?))
            {
                // The description says coordinates carries four points in a single string. The
                // client does not check the count or the format.
                return operations.SearchByRegionAsync(centerCoordinate, coordinates, userCoordinate, unitMode, page, pageSize).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search by center coordinate and four specific points
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='centerCoordinate'>
            /// Coordinate of the centerpoint
            /// </param>
            /// <param name='coordinates'>
            /// Four specific points that define the region
            /// </param>
            /// <param name='userCoordinate'>
            /// User current coordinate
            /// </param>
            /// <param name='unitMode'>
            /// Unit measurement system (Mile or Kilometer)
            /// </param>
            /// <param name='page'>
            /// Specifies the page number
            /// </param>
            /// <param name='pageSize'>
            /// Item counts per page
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort>> SearchByRegionAsync(this ILocationsServiceAPI operations, string centerCoordinate, string coordinates, string userCoordinate = default(string), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Null headers are passed; the result is one page of LocationShort items.
                using (var _result = await operations.SearchByRegionWithHttpMessagesAsync(centerCoordinate, coordinates, userCoordinate, unitMode, page, pageSize, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search by user's delivery address and check for dispatching or delivery support
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            ///<param name="model">
            /// Parameters supplied to the SearchByDeliveryAddress operation.
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort> SearchByDeliveryAddress(this ILocationsServiceAPI operations, WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationDeliveryAddressSearchParams model = default(WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationDeliveryAddressSearchParams))
            {
                // model defaults to null, and the wrapper passes null on without any check.
                return operations.SearchByDeliveryAddressAsync(model).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Search by user's delivery address and check for dispatching or delivery support
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            ///<param name="model">
            /// Parameters supplied to the SearchByDeliveryAddress operation.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort>> SearchByDeliveryAddressAsync(this ILocationsServiceAPI operations, WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationDeliveryAddressSearchParams model = default(WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationDeliveryAddressSearchParams), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The results also reflect whether each location supports dispatching or delivery
                // to that address.
                using (var _result = await operations.SearchByDeliveryAddressWithHttpMessagesAsync(model, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets information about a specific location
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='restaurantId'>
            /// Restaurant id of the location to retrieve
            /// </param>
            public static WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.Location GetLocationByRestaurantId(this ILocationsServiceAPI operations, long restaurantId)
            {
                // Returns the full Location. Use the Short variant when only summary fields are
                // needed.
                return operations.GetLocationByRestaurantIdAsync(restaurantId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets information about a specific location
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='restaurantId'>
            /// Restaurant id of the location to retrieve
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.Location> GetLocationByRestaurantIdAsync(this ILocationsServiceAPI operations, long restaurantId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Failure for an unknown id surfaces from the underlying call as an exception or a
                // null body, not from this wrapper.
                using (var _result = await operations.GetLocationByRestaurantIdWithHttpMessagesAsync(restaurantId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets information (short version) about a specific location
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='restaurantId'>
            /// Restaurant id of the location to retrieve
            /// </param>
            public static WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort GetLocationShortByRestaurantId(this ILocationsServiceAPI operations, long restaurantId)
            {
                // Same lookup as GetLocationByRestaurantId, but it returns the smaller
                // LocationShort model.
                return operations.GetLocationShortByRestaurantIdAsync(restaurantId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets information (short version) about a specific location
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='restaurantId'>
            /// Restaurant id of the location to retrieve
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort> GetLocationShortByRestaurantIdAsync(this ILocationsServiceAPI operations, long restaurantId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response wrapper is disposed after Body is read.
                using (var _result = await operations.GetLocationShortByRestaurantIdWithHttpMessagesAsync(restaurantId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets information about a set of locations
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ids'>
            /// List of restaurant ids to retrieve
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.Location> GetLocationsByRestaurantIds(this ILocationsServiceAPI operations, System.Collections.Generic.IList<long> ids)
            {
                // The ids are passed as given. Duplicates and an empty list are not filtered here,
                // and the order of the results is set by the service.
                return operations.GetLocationsByRestaurantIdsAsync(ids).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets information about a set of locations
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ids'>
            /// List of restaurant ids to retrieve
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.Location>> GetLocationsByRestaurantIdsAsync(this ILocationsServiceAPI operations, System.Collections.Generic.IList<long> ids, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // An empty or null ids list is forwarded unchanged.
                using (var _result = await operations.GetLocationsByRestaurantIdsWithHttpMessagesAsync(ids, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets information about a set of locations (short version)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ids'>
            /// List of restaurant ids to retrieve
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort> GetLocationsShortByRestaurantIds(this ILocationsServiceAPI operations, System.Collections.Generic.IList<long> ids)
            {
                // Batch form of GetLocationShortByRestaurantId.
                return operations.GetLocationsShortByRestaurantIdsAsync(ids).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets information about a set of locations (short version)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='ids'>
            /// List of restaurant ids to retrieve
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort>> GetLocationsShortByRestaurantIdsAsync(this ILocationsServiceAPI operations, System.Collections.Generic.IList<long> ids, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The ids are not deduplicated or validated before sending.
                using (var _result = await operations.GetLocationsShortByRestaurantIdsWithHttpMessagesAsync(ids, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets information about a location based on external id
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='externalId'>
            /// External id of the location to retrieve
            /// </param>
            public static WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort GetLocationByExternalId(this ILocationsServiceAPI operations, string externalId)
            {
                // This call already returns LocationShort, the same type as
                // GetLocationShortByExternalId, but it goes through a separate service operation.
                return operations.GetLocationByExternalIdAsync(externalId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets information about a location based on external id
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='externalId'>
            /// External id of the location to retrieve
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort> GetLocationByExternalIdAsync(this ILocationsServiceAPI operations, string externalId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // externalId is a free-form string that is forwarded as is.
                using (var _result = await operations.GetLocationByExternalIdWithHttpMessagesAsync(externalId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets information about a location based based on external id
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='externalId'>
            /// External id of the location to retrieve
            /// </param>
            public static WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort GetLocationShortByExternalId(this ILocationsServiceAPI operations, string externalId)
            {
                // Returns the same model type as GetLocationByExternalId, but through its own
                // operation.
                return operations.GetLocationShortByExternalIdAsync(externalId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets information about a location based based on external id
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='externalId'>
            /// External id of the location to retrieve
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.LocationShort> GetLocationShortByExternalIdAsync(this ILocationsServiceAPI operations, string externalId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The response wrapper is disposed after Body is read.
                using (var _result = await operations.GetLocationShortByExternalIdWithHttpMessagesAsync(externalId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the distance and travel time from two location
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='originCoordinate'>
            /// The origin address's coordinate
            /// </param>
            /// <param name='destinationCoordinate'>
            /// The destination address's coordinate
            /// </param>
            /// <param name='travelMode'>
            /// Travel mode between the origin and destination addresses
            /// </param>
            /// <param name='unitMode'>
            /// The return unit measurement system (Mile or Kilometer)
            /// </param>
            /// <param name='language'>
            /// The language of the address information
            /// </param>
            public static WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.DistanceMatrix GetDistanceToLocation(this ILocationsServiceAPI operations, string originCoordinate, string destinationCoordinate, string travelMode = default(string), string unitMode = default(string), string language = default(string))
            {
                // Both coordinates are required strings. travelMode, unitMode and language fall
                // back to the service defaults when null.
                return operations.GetDistanceToLocationAsync(originCoordinate, destinationCoordinate, travelMode, unitMode, language).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the distance and travel time from two location
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='originCoordinate'>
            /// The origin address's coordinate
            /// </param>
            /// <param name='destinationCoordinate'>
            /// The destination address's coordinate
            /// </param>
            /// <param name='travelMode'>
            /// Travel mode between the origin and destination addresses
            /// </param>
            /// <param name='unitMode'>
            /// The return unit measurement system (Mile or Kilometer)
            /// </param>
            /// <param name='language'>
            /// The language of the address information
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.DistanceMatrix> GetDistanceToLocationAsync(this ILocationsServiceAPI operations, string originCoordinate, string destinationCoordinate, string travelMode = default(string), string unitMode = default(string), string language = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The result is a DistanceMatrix made of rows of elements, each holding a distance
                // and a duration.
                using (var _result = await operations.GetDistanceToLocationWithHttpMessagesAsync(originCoordinate, destinationCoordinate, travelMode, unitMode, language, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the body only, so status codes and headers are dropped.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the route between two locations
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='originCoordinate'>
            /// The origin address's coordinate
            /// </param>
            /// <param name='destinationCoordinate'>
            /// The destination address's coordinate
            /// </param>
            /// <param name='travelMode'>
            /// Travel mode between the origin and destination addresses
            /// </param>
            /// <param name='unitMode'>
            /// The return unit measurement system (Mile or Kilometer)
            /// </param>
            /// <param name='language'>
            /// The language of the address information
            /// </param>
            public static WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.RouteMatrix GetRouteToLocation(this ILocationsServiceAPI operations, string originCoordinate, string destinationCoordinate, string travelMode = default(string), string unitMode = default(string), string language = default(string))
            {
                // Takes the same inputs as GetDistanceToLocation but returns a RouteMatrix rather
                // than a DistanceMatrix.
                return operations.GetRouteToLocationAsync(originCoordinate, destinationCoordinate, travelMode, unitMode, language).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the route between two locations
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='originCoordinate'>
            /// The origin address's coordinate
            /// </param>
            /// <param name='destinationCoordinate'>
            /// The destination address's coordinate
            /// </param>
            /// <param name='travelMode'>
            /// Travel mode between the origin and destination addresses
            /// </param>
            /// <param name='unitMode'>
            /// The return unit measurement system (Mile or Kilometer)
            /// </param>
            /// <param name='language'>
            /// The language of the address information
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models.RouteMatrix> GetRouteToLocationAsync(this ILocationsServiceAPI operations, string originCoordinate, string destinationCoordinate, string travelMode = default(string), string unitMode = default(string), string language = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Arguments must stay in interface order, because four of them are strings and a
                // swap would not be caught by the compiler.
                using (var _result = await operations.GetRouteToLocationWithHttpMessagesAsync(originCoordinate, destinationCoordinate, travelMode, unitMode, language, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the body only; the response wrapper is disposed afterwards.
                    return _result.Body;
                }
            }

    }
}
