/*
 * Asynchronous location calls: several kinds of search, distance lookup, fetching by numeric or
 * external id, typeahead address search, and getting or setting a default location.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform
{
    public interface ILocationsMobileApi
    {
        /// <summary>
        /// The search parameters default to null, so the three search calls can be made with no
        /// arguments.
        /// </summary>
        Task<IReadOnlyCollection<ILocationShort>> CommonSearchAsync(CommonLocationSearchParams searchParams = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<IReadOnlyCollection<ILocationShort>> SearchByRectangleAsync(LocationRectangleSearchParams locationSearch = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<IReadOnlyCollection<ILocationShort>> SearchByRadiusAsync(LocationRadiusSearchParams locationSearch = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns a distance matrix rather than locations.
        /// </summary>
        Task<IDistanceMatrix> GetDistanceToLocationAsync(MatrixSearchParams searchParams = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Looks up by a numeric id and returns the full ILocation, while the external-id lookup
        /// takes a string and returns ILocationShort.
        /// </summary>
        Task<ILocation> GetLocationByIdAsync(long restaurantId, CancellationToken cancellationToken = default(CancellationToken));
        Task<ILocationShort> GetLocationByExternalIdAsync(string externalId, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Typeahead results are address records, not locations, and the parameters here have no
        /// default.
        /// </summary>
        Task<IReadOnlyCollection<IAddressInfo>> SearchTypeaheadAddressesAsync(TypeaheadAddressSearchParams searchParams, CancellationToken cancellationToken = default(CancellationToken));

        Task<ILocation> GetDefaultLocationAsync(CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes a numeric location id and returns an ILocation.
        /// </summary>
        Task<ILocation> SetDefaultLocationAsync(long locationId, CancellationToken cancellationToken = default(CancellationToken));
    }
}
