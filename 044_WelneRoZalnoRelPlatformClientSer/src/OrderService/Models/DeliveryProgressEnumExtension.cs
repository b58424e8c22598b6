/*
 * Maps DeliveryProgress values to and from strings that match the member names exactly, with one
 * case per member in both directions. The nullable overload returns null for null and otherwise
 * defers to the non-nullable switch.
 */
namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    internal static class DeliveryProgressEnumExtension
    {
        internal static string ToSerializedValue(this DeliveryProgress? value)
        {
            return value == null ? null : ((DeliveryProgress)value).ToSerializedValue();
        }

        internal static string ToSerializedValue(this DeliveryProgress value)
        {
            switch(value)
            {
                case DeliveryProgress.Pending:
                    return "Pending";
                case DeliveryProgress.PickupInProgress:
                    return "PickupInProgress";
                case DeliveryProgress.DeliveryInProgress:
                    return "DeliveryInProgress";
                case DeliveryProgress.Delivered:
                    return "Delivered";
                case DeliveryProgress.Canceled:
                    return "Canceled";
                case DeliveryProgress.Unknown:
                    return "Unknown";
            }
            // Any value not among the six named members falls through to null rather than
            // throwing.
            return null;
        }

        internal static DeliveryProgress? ParseDeliveryProgress(this string value)
        {
            // Matching is exact and case-sensitive, so "delivered" or " Delivered" returns null; a
            // null input also matches no case and returns null.
            switch(value)
            {
                case "Pending":
                    return DeliveryProgress.Pending;
                case "PickupInProgress":
                    return DeliveryProgress.PickupInProgress;
                case "DeliveryInProgress":
                    return DeliveryProgress.DeliveryInProgress;
                case "Delivered":
                    return DeliveryProgress.Delivered;
                case "Canceled":
                    return DeliveryProgress.Canceled;
                case "Unknown":
                    return DeliveryProgress.Unknown;
            }
            // Null here lets callers tell an unrecognized string apart from Unknown, which is a
            // real member.
            return null;
        }
    }
}
