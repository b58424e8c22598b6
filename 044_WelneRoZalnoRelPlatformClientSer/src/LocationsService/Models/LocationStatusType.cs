/*
 * Extension methods that map LocationStatus values to their wire strings and back.
 * ToSerializedValue and ParseLocationStatus hold the same four pairs in mirror order, so a new
 * enum member needs a case in both switches.
 */
namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    internal static class LocationStatusEnumExtension
    {
        internal static string ToSerializedValue(this LocationStatus? value)
        {
            // A null input returns null; any other value is unwrapped and handled by the
            // non-nullable overload.
            return value == null ? null : ((LocationStatus)value).ToSerializedValue();
        }

        internal static string ToSerializedValue(this LocationStatus value)
        {
            switch( value )
            {
                case LocationStatus.Open:
                    return @"open";
                case LocationStatus.Closed:
                    return @"closed";
                case LocationStatus.ComingSoon:
                    return @"comingSoon";
                case LocationStatus.TempClosed:
                    return @"tempClosed";
            }
            // A value with no case, such as an out-of-range integer cast, gives null instead of an
            // exception.
            return null;
        }

        internal static LocationStatus? ParseLocationStatus(this string value)
        {
            switch( value )
            {
                case @"open":
                    return LocationStatus.Open;
                case @"closed":
                    return LocationStatus.Closed;
                case @"comingSoon":
                    return LocationStatus.ComingSoon;
                case @"tempClosed":
                    return LocationStatus.TempClosed;
            }
            // Matching is exact and case-sensitive, so "Open", any unknown text or null returns
            // null.
            return null;
        }
    }
}
