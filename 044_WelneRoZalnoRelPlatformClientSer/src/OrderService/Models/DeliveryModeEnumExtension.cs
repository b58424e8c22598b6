/*
 * Converts DeliveryMode values to and from strings that spell each enum member name exactly. The
 * nullable overload forwards to the non-nullable one, and parsing accepts the same seven names, so
 * a value serialized here parses back to itself.
 */
namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    internal static class DeliveryModeEnumExtension
    {
        internal static string ToSerializedValue(this DeliveryMode? value)
        {
            // A null input returns null instead of being cast, so callers can pass an absent mode
            // straight through.
            return value == null ? null : ((DeliveryMode)value).ToSerializedValue();
        }

        internal static string ToSerializedValue(this DeliveryMode value)
        {
            switch(value)
            {
                case DeliveryMode.PickUp:
                    return "PickUp";
                case DeliveryMode.Curbside:
                    return "Curbside";
                case DeliveryMode.DriveThru:
                    return "DriveThru";
                case DeliveryMode.Dispatch:
                    return "Dispatch";
                case DeliveryMode.Delivery:
                    return "Delivery";
                case DeliveryMode.TableSide:
                    return "TableSide";
                case DeliveryMode.Unspecified:
                    return "Unspecified";
            }
            // Reached only for a value outside the seven named members, such as an integer cast to
            // the enum; such a value serializes as null.
            return null;
        }

        internal static DeliveryMode? ParseDeliveryMode(this string value)
        {
            switch(value)
            {
                case "PickUp":
                    return DeliveryMode.PickUp;
                case "Curbside":
                    return DeliveryMode.Curbside;
                case "DriveThru":
                    return DeliveryMode.DriveThru;
                case "Dispatch":
                    return DeliveryMode.Dispatch;
                case "Delivery":
                    return DeliveryMode.Delivery;
                case "TableSide":
                    return DeliveryMode.TableSide;
                case "Unspecified":
                    return DeliveryMode.Unspecified;
            }
            return null;
        }
    }
}
