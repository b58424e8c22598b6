/*
 * Matches locations by LocationId alone, so entries sharing an id collapse into one in a set or in
 * Distinct. A null location and a location without LocationInfo compare equal to each other and
 * both hash to 0.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Locations
{
    /// <summary>
    /// Compares locations by LocationId alone.
    /// </summary>
    public class LocationIdEqualityComparer : IEqualityComparer<Location>
    {
        public bool Equals(Location firstLocation, Location secondLocation)
        {
            return firstLocation?.LocationInfo?.LocationId == secondLocation?.LocationInfo?.LocationId;
        }

        public int GetHashCode(Location location)
        {
            return location?.LocationInfo?.LocationId.GetHashCode() ?? 0;
        }
    }
}
