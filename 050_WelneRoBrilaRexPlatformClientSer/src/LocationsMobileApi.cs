/*
 * Wraps location lookups on the platform mobile API: common, rectangle, radius and
 * typeahead-address searches, a distance matrix, lookups by numeric or external id, and reading or
 * setting a default location. Search parameters are first mapped to the matching platform models.
 * Collection results are copied into lists to satisfy IReadOnlyCollection, and a null API result
 * stays null. The default-location calls unwrap LocationData from the API's result object.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform
{
    public class LocationsMobileApi : ILocationsMobileApi
    {
        private readonly IBrilaRexMobileAPI _mobileApi;

        public LocationsMobileApi(IPlatformClient platformClient)
        {
            _mobileApi = platformClient.PlatformService;
        }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<ILocationShort>> CommonSearchAsync(CommonLocationSearchParams searchParams = null, CancellationToken cancellationToken = default)
        {
            // searchParams defaults to null, and that null is handed to the mapper unchanged.
            // Whatever the mapper builds from null is what gets sent.
            Client.Services.Platform.Models.CommonLocationSearchParams model = WelneRo.Framework.Client.Services.Platform.Locations.CommonLocationSearchParamsMapper.ToPlatform<Client.Services.Platform.Models.CommonLocationSearchParams>(searchParams);
            return (await _mobileApi.CommonSearchAsync(model, cancellationToken).ConfigureAwait(false))?.ToList();
        }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<ILocationShort>> SearchByRectangleAsync(LocationRectangleSearchParams searchParams = null, CancellationToken cancellationToken = default)
        {
            // Same pattern as the common search: map, call, then copy the result into a list.
            Client.Services.Platform.Models.LocationRectangleSearchParams model = LocationRectangleSearchParamsMapper.ToPlatform<Client.Services.Platform.Models.LocationRectangleSearchParams>(searchParams);
            return (await _mobileApi.SearchByRectangleAsync(model, cancellationToken).ConfigureAwait(false))?.ToList();
        }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<ILocationShort>> SearchByRadiusAsync(LocationRadiusSearchParams searchParams = null, CancellationToken cancellationToken = default)
        {
            Client.Services.Platform.Models.LocationRadiusSearchParams model = LocationRadiusSearchParamsMapper.ToPlatform<Client.Services.Platform.Models.LocationRadiusSearchParams>(searchParams);
            // A null collection from the API is returned as null, not as an empty list.
            return (await _mobileApi.SearchByRadiusAsync(model, cancellationToken).ConfigureAwait(false))?.ToList();
        }

        /// <inheritdoc />
        public async Task<IDistanceMatrix> GetDistanceToLocationAsync(MatrixSearchParams searchParams = null, CancellationToken cancellationToken = default)
        {
            // Unlike the searches, the distance matrix result is returned as it is, with no list
            // conversion.
            var model = WelneRo.Framework.Client.Services.Platform.Locations.MatrixSearchParamsMapper.ToPlatform<Client.Services.Platform.Models.MatrixSearchParams>(searchParams);
            return await _mobileApi.GetDistanceToLocationAsync(model, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// The location id is passed to the API method that looks up by restaurant id, so this code
        /// treats the two ids as the same value.
        /// </summary>
        public async Task<ILocation> GetLocationByIdAsync(long locationId, CancellationToken cancellationToken = default)
        {
            return await _mobileApi.GetLocationByRestaurantIdAsync(locationId, cancellationToken).ConfigureAwait(false);
        }
        
        /// <summary>
        /// Returns the short form of the location, not the full ILocation that GetLocationByIdAsync
        /// returns.
        /// </summary>
        public async Task<ILocationShort> GetLocationByExternalIdAsync(string externalId, CancellationToken cancellationToken = default)
        {
            return await _mobileApi.GetLocationShortByExternalIdAsync(externalId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<IAddressInfo>> SearchTypeaheadAddressesAsync(TypeaheadAddressSearchParams searchParams, CancellationToken cancellationToken = default)
        {
            // Unlike the other searches, this parameter has no null default, so callers must pass
            // a value explicitly.
            Client.Services.Platform.Models.TypeaheadAddressSearchParams model = WelneRo.Framework.Client.Services.Platform.Locations.TypeaheadAddressSearchParamsMapper.ToPlatform<Client.Services.Platform.Models.TypeaheadAddressSearchParams>(searchParams);
            return (await _mobileApi.SearchTypeaheadAddressesAsync(model, cancellationToken).ConfigureAwait(false))?.ToList();
        }

        /// <summary>
        /// The API returns a wrapper object, and only its LocationData is passed on. A null wrapper
        /// gives null.
        /// </summary>
        public async Task<ILocation> GetDefaultLocationAsync(CancellationToken cancellationToken = default)
        {
            var locationResult = await _mobileApi.GetDefaultLocationAsync(cancellationToken).ConfigureAwait(false);
            return locationResult?.LocationData;
        }

        /// <summary>
        /// Returns the location the API reports after the change, unwrapped the same way as
        /// GetDefaultLocationAsync.
        /// </summary>
        public async Task<ILocation> SetDefaultLocationAsync(long locationId, CancellationToken cancellationToken = default)
        {
            var locationResult = await _mobileApi.SetDefaultLocationAsync(locationId, cancellationToken).ConfigureAwait(false);
            return locationResult?.LocationData;
        }
    }
}
