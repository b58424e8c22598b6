/*
 * Looks up restaurant locations and delivery addresses. Locations can be found by numeric id with
 * an optional forced refresh, by external id, within map bounds, within a radius, or by keyword,
 * each search optionally given the user's position. Dispatch addresses can be searched, saved and
 * listed, and stores can be found by a delivery address.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Application.Domain.OrderOptions;
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models;

namespace WelneRo.ZalnoRel.Application.Services.Location
{
    public interface ILocationService
    {
        /// <summary>
        /// Returns the full platform Location model. The overload that takes a string external id
        /// returns the shorter StoreShortInfo instead.
        /// </summary>
        Task<Platform.Client.Services.LocationsService.Models.Location> GetLocationByIdAsync(long restaurantId, bool forceRefresh = false, CancellationToken cancellationToken = default);

        Task<StoreShortInfo> GetLocationByIdAsync(string externalId, CancellationToken cancellationToken = default);

        Task<IEnumerable<StoreShortInfo>> GetLocationsInBoundsAsync(Bounds bounds, Point userLocation = null, CancellationToken cancellationToken = default);

        Task<IEnumerable<StoreShortInfo>> GetLocationsInRadiusAsync(Point center, int radius, Point userLocation = null, CancellationToken cancellationToken = default);
        
        Task<IEnumerable<StoreShortInfo>> CommonLocationsSearchAsync(string keyword, Point userLocation = null, CancellationToken cancellationToken = default);
        
        /// <summary>
        /// The result type is nullable, so callers must handle a null distance.
        /// </summary>
        Task<double?> TryGetDistanceBetweenCoordinatesAsync(Point firstCoordinate, Point secondCoordinate, CancellationToken cancellationToken = default);

        /// <summary>
        /// Unlike the lookups above, the cancellation token has no default and must be supplied, as
        /// it must for the two address methods that follow.
        /// </summary>
        Task<List<DispatchAddressSearchInfo>> SearchAddressAsync(string searchQuery, string sessionToken, CancellationToken token);

        Task SaveDispatchAddressAsync(AddressInfo userAddress);

        Task<IEnumerable<AddressInfo>> GetDispatchAddressesAsync(CancellationToken cancellationToken);

        Task<IEnumerable<StoreShortInfo>> SearchByDeliveryAddressAsync(DispatchAddressSearchInfo addressInfo, CancellationToken cancellationToken);
    }
}
