/*
 * Declares the operations of the locations client that LocationsServiceAPI implements. Each method
 * sends one HTTP request and returns an HttpOperationResponse holding the request, the response
 * and, where there is one, the deserialized body. A status other than 200 ends in
 * HttpOperationException. Every method also takes optional custom headers, which replace
 * same-named ones, and a cancellation token. The client is IDisposable, so whoever creates it
 * disposes it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService
{
    /// <summary>
    /// Client for the platform's locations service; each operation's method and path are in
    /// LocationsServiceAPI.Routes.
    /// </summary>
    public interface ILocationsServiceAPI : IDisposable
    {
        /// <summary>
        /// The root that every route is resolved against; the implementation reads it at each call,
        /// so a change applies to the next request.
        /// </summary>
        Uri BaseUri { get; set; }
        /// <summary>
        /// Used for JSON request bodies and for numbers written into paths and query strings.
        /// </summary>
        JsonSerializerSettings SerializationSettings { get; }
        /// <summary>
        /// Used only to read 200 response bodies.
        /// </summary>
        JsonSerializerSettings DeserializationSettings { get; }

        /// <summary>
        /// POSTs the model as a JSON body; a null model sends no body at all.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.AddressInfo>>> SearchTypeaheadAddressesWithHttpMessagesAsync(Models.TypeaheadAddressSearchParams model = default(Models.TypeaheadAddressSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// No arguments apart from headers and token; the result body is the list of favourites.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.FavoriteLocation>>> GetFavoriteLocationsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// restaurantId goes into the path; the body of the result is the favourite that was
        /// stored.
        /// </summary>
        Task<HttpOperationResponse<Models.FavoriteLocation>> AddFavoriteLocationsWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// No arguments; the result body is a single FavoriteLocation.
        /// </summary>
        Task<HttpOperationResponse<Models.FavoriteLocation>> GetDefaultLocationWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Sent as a PUT with restaurantId in the path and no body.
        /// </summary>
        Task<HttpOperationResponse<Models.FavoriteLocation>> SetDefaultLocationWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Every argument is optional and goes into the query string; null ones are left out.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.LocationShort>>> CommonSearchWithHttpMessagesAsync(string search = default(string), string userCoordinate = default(string), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The user's position is passed as two separate numbers, and every argument is optional.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchWithHttpMessagesAsync(string name = default(string), string address = default(string), string zipCode = default(string), string city = default(string), string state = default(string), string country = default(string), double? userCoordinateLatitude = default(double?), double? userCoordinateLongitude = default(double?), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// centerCoordinate is required and becomes a path segment; the rest are optional query
        /// parameters.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchByRadiusWithHttpMessagesAsync(string centerCoordinate, long? radius = default(long?), string userCoordinate = default(string), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Both centerCoordinate and coordinates are required and become path segments, in that
        /// order.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchByRegionWithHttpMessagesAsync(string centerCoordinate, string coordinates, string userCoordinate = default(string), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// POSTs the model as a JSON body, like the typeahead search.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchByDeliveryAddressWithHttpMessagesAsync(Models.LocationDeliveryAddressSearchParams model = default(Models.LocationDeliveryAddressSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The result body is the full Location model.
        /// </summary>
        Task<HttpOperationResponse<Models.Location>> GetLocationByRestaurantIdWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Same lookup as the full one, with the body read as LocationShort.
        /// </summary>
        Task<HttpOperationResponse<Models.LocationShort>> GetLocationShortByRestaurantIdWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// ids must not be null; the whole list is sent as one comma-separated query value.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.Location>>> GetLocationsByRestaurantIdsWithHttpMessagesAsync(IList<long> ids, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Same as the full batch lookup, with each item read as LocationShort.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.LocationShort>>> GetLocationsShortByRestaurantIdsWithHttpMessagesAsync(IList<long> ids, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// externalId is required and becomes a path segment.
        /// </summary>
        Task<HttpOperationResponse<Models.LocationShort>> GetLocationByExternalIdWithHttpMessagesAsync(string externalId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Same request shape as the other external-id lookup, on its own route.
        /// </summary>
        Task<HttpOperationResponse<Models.LocationShort>> GetLocationShortByExternalIdWithHttpMessagesAsync(string externalId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Both coordinates are required path segments; travelMode, unitMode and language are
        /// optional query parameters.
        /// </summary>
        Task<HttpOperationResponse<Models.DistanceMatrix>> GetDistanceToLocationWithHttpMessagesAsync(string originCoordinate, string destinationCoordinate, string travelMode = default(string), string unitMode = default(string), string language = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Same inputs as the distance lookup; the result body is a RouteMatrix.
        /// </summary>
        Task<HttpOperationResponse<Models.RouteMatrix>> GetRouteToLocationWithHttpMessagesAsync(string originCoordinate, string destinationCoordinate, string travelMode = default(string), string unitMode = default(string), string language = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns a result with no body type, so success shows only as a 200 status.
        /// </summary>
        Task<HttpOperationResponse> DeleteFavoriteLocationsWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
