/*
 * Carries the inputs for a search of locations inside a rectangle, with user position, unit mode
 * and paging. The rectangle is held as one string whose format is not checked here. All properties
 * are get-only and are set once by the constructor.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Locations
{
    public class LocationRectangleSearchParams
    {
        public LocationRectangleSearchParams(
            string coordinates,
            bool includeOfflineLocations,
            IEnumerable<DeliveryMode> supportedDeliveryModes,
            string userCoordinate,
            string unitMode,
            int page,
            int pageSize)
        {
            Coordinates = coordinates;
            IncludeOfflineLocations = includeOfflineLocations;
            // A null argument leaves this property null; otherwise the sequence is copied so later
            // changes by the caller do not affect it.
            SupportedDeliveryModes = supportedDeliveryModes?.ToList();
            UserCoordinate = userCoordinate;
            UnitMode = unitMode;
            Page = page;
            PageSize = pageSize;
        }

        public string Coordinates { get; }

        public bool IncludeOfflineLocations { get; }

        public IReadOnlyCollection<DeliveryMode> SupportedDeliveryModes { get; }

        public string UserCoordinate { get; }

        public string UnitMode { get; }
        public int Page { get; }
        public int PageSize { get; }
    }
}
