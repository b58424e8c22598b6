/*
 * Location lookup contract: it fetches one Location by numeric or external id, and searches
 * LocationShort results by bounds, radius or keyword, filtered by delivery modes. It also computes
 * distances between points and suggests typeahead addresses.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Locations
{
    public interface ILocationService
    {
        /// <summary>
        /// The parameter is named restaurantId, yet the result type is Location.
        /// </summary>
        Task<Location> TryGetLocationByIdAsync(long restaurantId, CancellationToken cancellationToken = default);

        /// <summary>
        /// This overload takes an explicit forceRefresh flag; the shorter overload above has none.
        /// </summary>
        Task<Location> TryGetLocationByIdAsync(long restaurantId, bool forceRefresh, CancellationToken cancellationToken = default);

        Task<Location> GetLocationByIdAsync(long restaurantId, bool forceRefresh, CancellationToken cancellationToken = default);

        Task<Location> GetLocationByIdAsync(long restaurantId, CancellationToken cancellationToken = default);

        /// <summary>
        /// This overload is keyed by the external string id rather than by the numeric
        /// restaurantId.
        /// </summary>
        Task<Location> GetLocationByIdAsync(string externalId, CancellationToken cancellationToken = default);

        /// <summary>
        /// The user's position is a separate argument from the search area, so the user's position
        /// and the area need not coincide.
        /// </summary>
        Task<IReadOnlyCollection<LocationShort>> GetLocationsInBoundsAsync(
            Bounds bounds,
            IEnumerable<DeliveryMode> supportedDeliveryModes,
            Point userLocation,
            CancellationToken cancellationToken = default);

        Task<IReadOnlyCollection<LocationShort>> GetLocationsInRadiusAsync(
            Point center,
            int radius,
            IEnumerable<DeliveryMode> supportedDeliveryModes,
            Point userLocation,
            CancellationToken cancellationToken = default);

        Task<IReadOnlyCollection<LocationShort>> CommonLocationsSearchAsync(
            string keyword,
            IEnumerable<DeliveryMode> supportedDeliveryModes,
            Point userLocation,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// The result is a nullable double, so callers must handle a null distance as well as a
        /// value.
        /// </summary>
        Task<double?> TryGetDistanceBetweenCoordinatesAsync(
            Point firstCoordinate,
            Point secondCoordinate,
            CancellationToken cancellationToken = default);
        
        Task<IReadOnlyCollection<AddressInfo>> SearchTypeaheadAddressesAsync(
            TypeaheadAddressSearchParams searchParams,
            CancellationToken cancellationToken = default);
    }
}
