/*
 * Converts TimeMode to and from its wire strings. Each listed member is written as its own name,
 * so the three round-trip unchanged.
 */
namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    internal static class TimeModeEnumExtension
    {
        internal static string ToSerializedValue(this TimeMode? value)
        {
            // Null stays null; any other value is unwrapped and passed to the overload below.
            return value == null ? null : ((TimeMode)value).ToSerializedValue();
        }

        internal static string ToSerializedValue(this TimeMode value)
        {
            switch (value)
            {
                case TimeMode.Asap: return "Asap";
                case TimeMode.Advance: return "Advance";
                case TimeMode.ManualFire: return "ManualFire";
            }
            // Values outside the three cases serialize as null.
            return null;
        }

        internal static TimeMode? ParseTimeMode(this string value)
        {
            // The match is exact and case-sensitive; unknown text or a null string yields null.
            switch (value)
            {
                case "Asap": return TimeMode.Asap;
                case "Advance": return TimeMode.Advance;
                case "ManualFire": return TimeMode.ManualFire;
                default: return null;
            }
        }
    }
}
