/*
 * Adapts the framework location service to the Mitenex mobile API client. Each method converts its
 * framework search parameters to the matching platform model through ToPlatform, awaits one call
 * on the shared client, and reshapes the result. Collection results are copied into lists to fit
 * IReadOnlyCollection, and a null response stays null rather than becoming an empty list. The
 * default-location calls unwrap the LocationData of the platform response. Only the client
 * reference is kept as state, so the methods may be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform
{
    public class LocationsMobileApi : WelneRo.Framework.Client.Services.Platform.ILocationsMobileApi
    {
        /// <summary>
        /// Taken once from the platform client's PlatformService in the constructor and shared by
        /// every method.
        /// </summary>
        private readonly IMitenexMobileAPI _mobileApi;

        public LocationsMobileApi(IPlatformClient platformClient)
        {
            _mobileApi = platformClient.PlatformService;
        }

        public async Task<IReadOnlyCollection<ILocationShort>> CommonSearchAsync(CommonLocationSearchParams searchParams = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            var response = await _mobileApi.CommonSearchAsync(searchParams.ToPlatform<Models.CommonLocationSearchParams>(), cancellationToken).ConfigureAwait(false);
            // The null-conditional ToList turns a null response into a null result instead of
            // throwing; a non-null sequence is copied into a List, which satisfies
            // IReadOnlyCollection.
            return response?.ToList();
        }

        public async Task<IReadOnlyCollection<ILocationShort>> SearchByRectangleAsync(LocationRectangleSearchParams searchParams = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            var response = await _mobileApi.SearchByRectangleAsync(searchParams.ToPlatform<Models.LocationRectangleSearchParams>(), cancellationToken).ConfigureAwait(false);
            return response?.ToList();
        }

        public async Task<IReadOnlyCollection<ILocationShort>> SearchByRadiusAsync(LocationRadiusSearchParams searchParams = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            var response = await _mobileApi.SearchByRadiusAsync(searchParams.ToPlatform<Models.LocationRadiusSearchParams>(), cancellationToken).ConfigureAwait(false);
            return response?.ToList();
        }

        public async Task<IDistanceMatrix> GetDistanceToLocationAsync(MatrixSearchParams searchParams = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The platform's distance matrix is returned as is, with no reshaping.
            return await _mobileApi.GetDistanceToLocationAsync(searchParams.ToPlatform<Models.MatrixSearchParams>(), cancellationToken).ConfigureAwait(false);
        }

        public async Task<ILocation> GetLocationByIdAsync(long locationId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The id lookup maps to the platform's location-id endpoint and returns the full
            // location, whereas the external-id lookup below returns only the short form.
            return await _mobileApi.GetLocationByLocationIdAsync(locationId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<ILocationShort> GetLocationByExternalIdAsync(string externalId, CancellationToken cancellationToken = default)
        {
            return await _mobileApi.GetLocationShortByExternalIdAsync(externalId, cancellationToken).ConfigureAwait(false);
        }

        public async Task<IReadOnlyCollection<IAddressInfo>> SearchTypeaheadAddressesAsync(TypeaheadAddressSearchParams searchParams, CancellationToken cancellationToken = default(CancellationToken))
        {
            var result = await _mobileApi.SearchTypeaheadAddressesAsync(searchParams.ToPlatform<Models.TypeaheadAddressSearchParams>(), cancellationToken).ConfigureAwait(false);
            return result?.ToList();
        }

        public async Task<ILocation> GetDefaultLocationAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            var response = await _mobileApi.GetDefaultLocationAsync(cancellationToken).ConfigureAwait(false);
            // The platform wraps the location in a response object; only its LocationData is
            // exposed, and a null response gives null.
            return response?.LocationData;
        }

        public async Task<ILocation> SetDefaultLocationAsync(long locationId, CancellationToken cancellationToken = default(CancellationToken))
        {
            var response = await _mobileApi.SetDefaultLocationAsync(locationId, cancellationToken).ConfigureAwait(false);
            // Returns the location the platform reports after setting it, unwrapped the same way
            // as GetDefaultLocationAsync.
            return response?.LocationData;
        }
    }
}
