/*
 * Forwards location searches and lookups to the client's locations service and converts the
 * platform results into framework models. Single results go through their ToFramework extensions,
 * and result lists are mapped item by item into new lists. The instance holds only the injected
 * client.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public class LocationsFrameworkInvoker : ILocationsInvoker
    {
        public LocationsFrameworkInvoker(IFrameworkClient platformClient)
        {
            _platformClient = platformClient;
        }

        /// <summary>
        /// The framework search parameters are sent to the service unchanged.
        /// </summary>
        public async Task<IReadOnlyCollection<LocationShort>?> CommonSearchAsync(CommonLocationSearchParams searchParams, CancellationToken cancellationToken = default)
        {
            var rawResult = await _platformClient.LocationsService.CommonSearchAsync(searchParams, cancellationToken).ConfigureAwait(false);
            // A null result stays null. Otherwise each item is mapped with
            // LocationShortMapper.ToFramework and collected into a list.
            return rawResult?.Select(LocationShortMapper.ToFramework).ToList();
        }

        /// <summary>
        /// searchParams may be null and is forwarded as such.
        /// </summary>
        public async Task<DistanceMatrix?> GetDistanceToLocationAsync(MatrixSearchParams? searchParams = null, CancellationToken cancellationToken = default)
        {
            var rawResult = await _platformClient.LocationsService.GetDistanceToLocationAsync(searchParams, cancellationToken).ConfigureAwait(false);
            return rawResult?.ToFramework();
        }

        public async Task<LocationShort?> GetLocationByExternalIdAsync(string externalId, CancellationToken cancellationToken = default)
        {
            var rawResult = await _platformClient.LocationsService.GetLocationByExternalIdAsync(externalId, cancellationToken).ConfigureAwait(false);
            return rawResult?.ToFramework();
        }

        public async Task<Location?> GetLocationByIdAsync(long restaurantId, CancellationToken cancellationToken = default)
        {
            var rawResult = await _platformClient.LocationsService.GetLocationByIdAsync(restaurantId, cancellationToken).ConfigureAwait(false);
            return rawResult?.ToFramework();
        }

        /// <summary>
        /// This follows the same list mapping as CommonSearchAsync, and a null result stays null.
        /// </summary>
        public async Task<IReadOnlyCollection<LocationShort>?> SearchByRadiusAsync(LocationRadiusSearchParams? searchParams = null, CancellationToken cancellationToken = default)
        {
            var rawResult = await _platformClient.LocationsService.SearchByRadiusAsync(searchParams, cancellationToken).ConfigureAwait(false);
            return rawResult?.Select(LocationShortMapper.ToFramework).ToList();
        }

        public async Task<IReadOnlyCollection<LocationShort>?> SearchByRectangleAsync(LocationRectangleSearchParams? searchParams = null, CancellationToken cancellationToken = default)
        {
            var rawResult = await _platformClient.LocationsService.SearchByRectangleAsync(searchParams, cancellationToken).ConfigureAwait(false);
            return rawResult?.Select(LocationShortMapper.ToFramework).ToList();
        }

        /// <summary>
        /// Unlike the other searches, this never returns null. A null service result becomes an
        /// empty list, while a null address inside the result becomes a null entry through
        /// AddressInfoMapper.
        /// </summary>
        public async Task<IReadOnlyCollection<AddressInfo>> SearchTypeaheadAddressesAsync(TypeaheadAddressSearchParams searchParams, CancellationToken cancellationToken = default)
        {
            var rawResult = await _platformClient.LocationsService.SearchTypeaheadAddressesAsync(searchParams, cancellationToken).ConfigureAwait(false);
            return (rawResult ?? Enumerable.Empty<IAddressInfo>()).Select(AddressInfoMapper.ToFramework).ToList();
        }

        private readonly IFrameworkClient _platformClient;
    }
}
