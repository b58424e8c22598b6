/*
 * Converts coordinates in both directions between the platform ICoordinate shape and the framework
 * Coordinate. Each direction copies latitude and longitude unchanged.
 */
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public static class CoordinateMapper
    {
        public static Coordinate? ToFramework(this ICoordinate? coordinate)
        {
            return coordinate != null ? new Coordinate(coordinate.Latitude, coordinate.Longitude) : null;
        }

        public static TCoordinate ToPlatform<TCoordinate>(this ICoordinate? coordinate)
            where TCoordinate : ICoordinate, new()
        {
            // For null input, default! gives null when TCoordinate is a class and a zeroed struct
            // when it is a value type, so callers can't always test the result for null.
            if (coordinate == null)
                return default!;

            return new TCoordinate { Latitude = coordinate.Latitude, Longitude = coordinate.Longitude };
        }

        public static TCoordinate ToPlatform<TCoordinate>(this Coordinate? coordinate)
            where TCoordinate : ICoordinate, new()
        {
            if (coordinate == null)
                return default!;

            return new TCoordinate { Latitude = coordinate.Latitude, Longitude = coordinate.Longitude };
        }
    }
}
