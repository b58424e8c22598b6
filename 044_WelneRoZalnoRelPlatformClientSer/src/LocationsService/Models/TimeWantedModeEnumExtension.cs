/*
 * Converts TimeWantedMode to and from the lowercase strings the service uses, mapping Asap to
 * "asap" and Advance to "advance" in both directions.
 */
namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    internal static class TimeWantedModeEnumExtension
    {
        internal static string ToSerializedValue(this TimeWantedMode? value)
        {
            // A null input gives null; any other value is unwrapped and passed to the non-nullable
            // overload.
            return value == null ? null : ((TimeWantedMode)value).ToSerializedValue();
        }

        internal static string ToSerializedValue(this TimeWantedMode value)
        {
            switch( value )
            {
                case TimeWantedMode.Asap:
                    return @"asap";
                case TimeWantedMode.Advance:
                    return @"advance";
            }
            // Any value outside the two named members, such as a number cast to the enum,
            // serializes to null.
            return null;
        }

        internal static TimeWantedMode? ParseTimeWantedMode(this string value)
        {
            switch( value )
            {
                case @"asap":
                    return TimeWantedMode.Asap;
                case @"advance":
                    return TimeWantedMode.Advance;
            }
            // Matching is exact and case-sensitive, so "ASAP", null or an unknown string all parse
            // to null.
            return null;
        }
    }
}
