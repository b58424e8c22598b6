/*
 * Carries the inputs for a search of locations within a radius of a center point, together with
 * user position, unit mode and paging. Coordinates and unit mode are plain strings, and values are
 * stored without parsing or validation. All properties are get-only, so an instance cannot change
 * after construction.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Locations
{
    public class LocationRadiusSearchParams
    {
        public LocationRadiusSearchParams(
            string centerCoordinate,
            long radius,
            bool includeOfflineLocations,
            IEnumerable<DeliveryMode> supportedDeliveryModes,
            string userCoordinate,
            string unitMode,
            int page,
            int pageSize)
        {
            CenterCoordinate = centerCoordinate;
            Radius = radius;
            IncludeOfflineLocations = includeOfflineLocations;
            // A null argument leaves this property null rather than empty; otherwise the sequence
            // is copied.
            SupportedDeliveryModes = supportedDeliveryModes?.ToList();
            UserCoordinate = userCoordinate;
            UnitMode = unitMode;
            // Page and PageSize are stored as given, with no range check, so zero or negative
            // values pass through.
            Page = page;
            PageSize = pageSize;
        }

        public string CenterCoordinate { get; }

        public long Radius { get; }

        public bool IncludeOfflineLocations { get; }

        public IReadOnlyCollection<DeliveryMode> SupportedDeliveryModes { get; }

        public string UserCoordinate { get; }

        public string UnitMode { get; }
        public int Page { get; }
        public int PageSize { get; }
    }
}
