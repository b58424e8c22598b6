/*
 * Converts RichMessageType values to and from their member-name strings, with null standing for a
 * missing or unrecognised value in either direction.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
    internal static class RichMessageTypeEnumExtension
    {
        internal static string ToSerializedValue(this RichMessageType? value)
        {
            // A null input returns null instead of throwing on Value.
            return value.HasValue ? ToSerializedValue(value.Value) : null;
        }

        internal static string ToSerializedValue(this RichMessageType value)
        {
            switch( value )
            {
                case RichMessageType.UserSpecific:
                    return "UserSpecific";
                case RichMessageType.BusinessWide:
                    return "BusinessWide";

            }
            // Reached for any value outside the two named members, such as a number cast to the
            // enum.
            return null;
        }

        internal static RichMessageType? ParseRichMessageType(this string value)
        {
            // Matching is exact and case-sensitive, so "userSpecific" or a null string yields
            // null.
            switch (value)
            {
                case "UserSpecific":
                    return RichMessageType.UserSpecific;
                case "BusinessWide":
                    return RichMessageType.BusinessWide;
            }
            return null;
        }
    }
}
