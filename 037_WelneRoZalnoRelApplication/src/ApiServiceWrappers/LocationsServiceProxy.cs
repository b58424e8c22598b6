/*
 * Exposes the locations part of the platform API under the same interface the platform client
 * implements, so callers can hold an ILocationsServiceAPI whether it is the raw client or this
 * wrapper. Each request method builds a lambda that forwards its arguments unchanged to
 * PlatformClient.LocationsService. It hands that lambda, with the caller's cancellation token, to
 * the inherited ExecuteAsync, and whatever ExecuteAsync returns or throws is what the caller gets.
 * BaseUri, the serializer settings and Dispose skip ExecuteAsync and act directly on the
 * underlying service object, which is looked up again on each access rather than held in a field.
 */
using WelneRo.Framework.ApiClient;
using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService;
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models;
using Microsoft.Rest;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.ZalnoRel.Application.ApiServiceWrappers
{
    /// <summary>
    /// Implements ILocationsServiceAPI by delegation, so any member added to that interface needs a
    /// matching forwarder here, routed through ExecuteAsync if it performs a request.
    /// </summary>
    public class LocationsServiceProxy : ApiServiceProxy, ILocationsServiceAPI
    {
        /// <summary>
        /// Keeps nothing of its own: all four dependencies are handed to the ApiServiceProxy base,
        /// and this class reads back only PlatformClient and the base ExecuteAsync.
        /// </summary>
        public LocationsServiceProxy(
            IPlatformClient platformClient, 
            IConnectivity connectivity, 
            IApiExceptionMapper apiExceptionMapper,
            IErrorResponseHandler errorResponseHandler)
            : base(platformClient, connectivity, apiExceptionMapper, errorResponseHandler) { }

        /// <summary>
        /// Re-evaluated on every use with no backing field, so each call targets whatever service
        /// object PlatformClient returns at that moment; if PlatformClient replaces it, later calls
        /// follow the replacement.
        /// </summary>
        ILocationsServiceAPI LocationsService => PlatformClient.LocationsService;

        public Uri BaseUri
        {
            get => LocationsService.BaseUri;
            // Writes straight through to the service object returned at that moment; the proxy
            // stores no BaseUri of its own.
            set => LocationsService.BaseUri = value;
        }

        /// <summary>
        /// Both serializer settings are plain read-through properties outside ExecuteAsync, so
        /// reading them never passes through the wrapping that requests get.
        /// </summary>
        public JsonSerializerSettings SerializationSettings => LocationsService.SerializationSettings;

        public JsonSerializerSettings DeserializationSettings => LocationsService.DeserializationSettings;

        /// <summary>
        /// Forwards the typeahead model, headers and token unchanged; the proxy adds no argument
        /// checks, so a default model reaches the generated client as is.
        /// </summary>
        public async Task<HttpOperationResponse<IList<AddressInfo>>> SearchTypeaheadAddressesWithHttpMessagesAsync(TypeaheadAddressSearchParams model = default(TypeaheadAddressSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The lambda only describes the call: the request starts when ExecuteAsync invokes it.
            // The token goes both to ExecuteAsync and, inside the lambda, to the service call, so
            // the wrapper and the inner request each receive it; every method below repeats this
            // pattern.
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.SearchTypeaheadAddressesWithHttpMessagesAsync(model, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        public async Task<HttpOperationResponse<IList<FavoriteLocation>>> GetFavoriteLocationsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.GetFavoriteLocationsWithHttpMessagesAsync(customHeaders, cancellationToken);
            }, cancellationToken);
        }

        public async Task<HttpOperationResponse<FavoriteLocation>> AddFavoriteLocationsWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.AddFavoriteLocationsWithHttpMessagesAsync(restaurantId, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// Delete has no response body, so the lambda returns the non-generic HttpOperationResponse
        /// and ExecuteAsync is used with that type instead of HttpOperationResponse&lt;T&gt;.
        /// </summary>
        public async Task<HttpOperationResponse> DeleteFavoriteLocationsWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.DeleteFavoriteLocationsWithHttpMessagesAsync(restaurantId, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        public async Task<HttpOperationResponse<FavoriteLocation>> GetDefaultLocationWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.GetDefaultLocationWithHttpMessagesAsync(customHeaders, cancellationToken);
            }, cancellationToken);
        }

        public async Task<HttpOperationResponse<FavoriteLocation>> SetDefaultLocationWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.SetDefaultLocationWithHttpMessagesAsync(restaurantId, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// Coordinates travel as strings in whatever format the service expects; the proxy neither
        /// parses nor validates them, and page and pageSize stay null unless the caller sets them.
        /// </summary>
        public async Task<HttpOperationResponse<IList<LocationShort>>> CommonSearchWithHttpMessagesAsync(string search = null, string userCoordinate = null, string unitMode = null, int? page = default(int?), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.CommonSearchWithHttpMessagesAsync(search, userCoordinate, unitMode, page, pageSize, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// Unlike the other searches, the user position here is two nullable doubles rather than
        /// one coordinate string; each is forwarded on its own, even if only one of them is set.
        /// </summary>
        public async Task<HttpOperationResponse<IList<LocationShort>>> SearchWithHttpMessagesAsync(string name = null, string address = null, string zipCode = null, string city = null, string state = null, string country = null, double? userCoordinateLatitude = default(double?), double? userCoordinateLongitude = default(double?), string unitMode = null, int? page = default(int?), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                // Nine strings and two doubles are forwarded by position; because so many share a
                // type, swapping two of them would still compile, so this list must follow the
                // interface signature exactly.
                return await LocationsService.SearchWithHttpMessagesAsync(name, address, zipCode, city, state, country, userCoordinateLatitude, userCoordinateLongitude, unitMode, page, pageSize, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// centerCoordinate is the only required argument; radius, page and pageSize are nullable
        /// and are forwarded as null when omitted.
        /// </summary>
        public async Task<HttpOperationResponse<IList<LocationShort>>> SearchByRadiusWithHttpMessagesAsync(string centerCoordinate, long? radius = default(long?), string userCoordinate = null, string unitMode = null, int? page = default(int?), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.SearchByRadiusWithHttpMessagesAsync(centerCoordinate, radius, userCoordinate, unitMode, page, pageSize, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// centerCoordinate and coordinates are both required strings of the same type, so their
        /// order here is the only thing that keeps them apart.
        /// </summary>
        public async Task<HttpOperationResponse<IList<LocationShort>>> SearchByRegionWithHttpMessagesAsync(string centerCoordinate, string coordinates, string userCoordinate = null, string unitMode = null, int? page = default(int?), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.SearchByRegionWithHttpMessagesAsync(centerCoordinate, coordinates, userCoordinate, unitMode, page, pageSize, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        public async Task<HttpOperationResponse<IList<LocationShort>>> SearchByDeliveryAddressWithHttpMessagesAsync(LocationDeliveryAddressSearchParams model = default(LocationDeliveryAddressSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.SearchByDeliveryAddressWithHttpMessagesAsync(model, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        public async Task<HttpOperationResponse<Location>> GetLocationByRestaurantIdWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.GetLocationByRestaurantIdWithHttpMessagesAsync(restaurantId, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        public async Task<HttpOperationResponse<LocationShort>> GetLocationShortByRestaurantIdWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.GetLocationShortByRestaurantIdWithHttpMessagesAsync(restaurantId, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// The id list is handed on as the same reference; the proxy neither copies it nor treats a
        /// null or empty list specially.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Location>>> GetLocationsByRestaurantIdsWithHttpMessagesAsync(IList<long> ids, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.GetLocationsByRestaurantIdsWithHttpMessagesAsync(ids, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        public async Task<HttpOperationResponse<IList<LocationShort>>> GetLocationsShortByRestaurantIdsWithHttpMessagesAsync(IList<long> ids, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.GetLocationsShortByRestaurantIdsWithHttpMessagesAsync(ids, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// External ids are strings and go through unchanged, unlike the long restaurant ids used
        /// by the lookups above.
        /// </summary>
        public async Task<HttpOperationResponse<LocationShort>> GetLocationByExternalIdWithHttpMessagesAsync(string externalId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.GetLocationByExternalIdWithHttpMessagesAsync(externalId, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        public async Task<HttpOperationResponse<LocationShort>> GetLocationShortByExternalIdWithHttpMessagesAsync(string externalId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.GetLocationShortByExternalIdWithHttpMessagesAsync(externalId, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// Distance and route requests share one parameter list; origin and destination are both
        /// strings, so swapping them here would compile and ask for the reverse trip.
        /// </summary>
        public async Task<HttpOperationResponse<DistanceMatrix>> GetDistanceToLocationWithHttpMessagesAsync(string originCoordinate, string destinationCoordinate, string travelMode = null, string unitMode = null, string language = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.GetDistanceToLocationWithHttpMessagesAsync(originCoordinate, destinationCoordinate, travelMode, unitMode, language, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        public async Task<HttpOperationResponse<RouteMatrix>> GetRouteToLocationWithHttpMessagesAsync(string originCoordinate, string destinationCoordinate, string travelMode = null, string unitMode = null, string language = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await LocationsService.GetRouteToLocationWithHttpMessagesAsync(originCoordinate, destinationCoordinate, travelMode, unitMode, language, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// Disposes the service object supplied by PlatformClient rather than anything held by the
        /// proxy, and does so outside ExecuteAsync; later calls still resolve LocationsService anew
        /// from PlatformClient.
        /// </summary>
        public void Dispose()
        {
            LocationsService.Dispose();
        }
    }
}
