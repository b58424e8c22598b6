/*
 * Converts UnitMode to and from the service's strings, mapping Metric to "metric" and Imperial to
 * "imperial" in both directions.
 */
namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    internal static class UnitModeEnumExtension
    {
        internal static string ToSerializedValue(this UnitMode? value)
        {
            // A null input gives null; any other value goes to the non-nullable overload.
            return value == null ? null : ((UnitMode)value).ToSerializedValue();
        }

        internal static string ToSerializedValue(this UnitMode value)
        {
            switch( value )
            {
                case UnitMode.Metric:
                    return @"metric";
                case UnitMode.Imperial:
                    return @"imperial";
            }
            // An unnamed enum value, such as a cast number, serializes to null.
            return null;
        }

        internal static UnitMode? ParseUnitMode(this string value)
        {
            switch( value )
            {
                case @"metric":
                    return UnitMode.Metric;
                case @"imperial":
                    return UnitMode.Imperial;
            }
            // Only the exact lowercase strings match; "Metric", null or any other text parses to
            // null.
            return null;
        }
    }
}
