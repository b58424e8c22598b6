/*
 * Lower-level location calls, each taking one parameter object. Common, rectangle and radius
 * searches return LocationShort collections, distance queries return a DistanceMatrix, and lookups
 * fetch by numeric or external id.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Locations
{
    public interface ILocationsInvoker
    {
        /// <summary>
        /// The search and distance parameter objects default to null, so the signatures allow calls
        /// with no arguments.
        /// </summary>
        Task<IReadOnlyCollection<LocationShort>> CommonSearchAsync(
            CommonLocationSearchParams searchParams = null,
            CancellationToken cancellationToken = default);
        
        Task<IReadOnlyCollection<LocationShort>> SearchByRectangleAsync(
            LocationRectangleSearchParams locationSearch = null,
            CancellationToken cancellationToken = default);

        Task<IReadOnlyCollection<LocationShort>> SearchByRadiusAsync(
            LocationRadiusSearchParams locationSearch = null,
            CancellationToken cancellationToken = default);

        Task<DistanceMatrix> GetDistanceToLocationAsync(
            MatrixSearchParams searchParams = null,
            CancellationToken cancellationToken = default);

        Task<Location> GetLocationByIdAsync(long restaurantId, CancellationToken cancellationToken = default);
        
        /// <summary>
        /// The external-id lookup returns a LocationShort, not the full Location that the numeric
        /// lookup returns.
        /// </summary>
        Task<LocationShort> GetLocationByExternalIdAsync(string externalId, CancellationToken cancellationToken = default);

        Task<IReadOnlyCollection<AddressInfo>> SearchTypeaheadAddressesAsync(
            TypeaheadAddressSearchParams searchParams,
            CancellationToken cancellationToken = default);
    }
}
