/*
 * Compares two Location objects field by field and can serve wherever an
 * IEqualityComparer<Location> is expected, such as LINQ Distinct or set operations. Equals
 * delegates to the static Compare. Compare requires both locations to be non-null and to have
 * matching ids, address, name, contact fields, distance, open and online-ordering flags, and
 * coordinates within Point's tolerance. Working hours must hold the same entries in any order.
 * GetHashCode hashes ExternalId, falling back to LocationId as text.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Locations
{
    public class LocationInfoEqualityComparer : IEqualityComparer<Location>
    {
        public static bool Compare(Location firstLocation, Location secondLocation)
        {
            var firstLocationInfo = firstLocation?.LocationInfo;
            var secondLocationInfo = secondLocation?.LocationInfo;
            return firstLocation != null
                && secondLocation != null
                && firstLocationInfo.LocationId == secondLocationInfo.LocationId
                && firstLocationInfo.Address == secondLocationInfo.Address
                && firstLocationInfo.City == secondLocationInfo.City
                && firstLocation.Distance == secondLocation.Distance
                && firstLocationInfo.ExternalId == secondLocationInfo.ExternalId
                && firstLocation.IsOpen == secondLocation.IsOpen
                && firstLocationInfo.Name == secondLocationInfo.Name
                && firstLocationInfo.PhoneNumber == secondLocationInfo.PhoneNumber
                && firstLocationInfo.State == secondLocationInfo.State
                && firstLocation.SupportOnlineOrdering == secondLocation.SupportOnlineOrdering
                && firstLocationInfo.ZipCode == secondLocationInfo.ZipCode
                && (firstLocationInfo.Coordinates?.ApproximatelyEqualTo(secondLocationInfo.Coordinates) ?? false)
                && AreListsEqual(firstLocationInfo.WorkingHours, secondLocationInfo.WorkingHours);
        }

        private static bool AreListsEqual(
            IEnumerable<DayWorkHours> firstCollection,
            IEnumerable<DayWorkHours> secondCollection)
        {
            // Checks that the symmetric difference is empty under DayWorkHoursEqualityComparer.
            // Order and duplicates are ignored because Except yields distinct items, so [Mon, Mon]
            // and [Mon] compare equal.
            return !firstCollection.Except(secondCollection, new DayWorkHoursEqualityComparer())
                                   .Union(secondCollection.Except(firstCollection, new DayWorkHoursEqualityComparer()), new DayWorkHoursEqualityComparer())
                                   .Any();
        }

        public bool Equals(Location firstLocation, Location secondLocation)
        {
            return Compare(firstLocation, secondLocation);
        }

        public int GetHashCode(Location location)
        {
            // Locations with no ExternalId hash by their numeric id as a string; for example, id
            // 42 hashes "42".
            var externalId = location.LocationInfo.ExternalId ?? location.LocationInfo.LocationId.ToString();
            return externalId.GetHashCode();
        }
    }
}
