/*
 * Maps DeliveryToAddressMode values to the lowercase strings "dispatch" and "delivery" and back
 * again. Any value or string outside those two pairs maps to null rather than throwing.
 */
namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    internal static class DeliveryToAddressModeEnumExtension
    {
        internal static string ToSerializedValue(this DeliveryToAddressMode? value)
        {
            return value == null ? null : ((DeliveryToAddressMode)value).ToSerializedValue();
        }

        internal static string ToSerializedValue(this DeliveryToAddressMode value)
        {
            switch (value)
            {
                case DeliveryToAddressMode.Dispatch: return "dispatch";
                case DeliveryToAddressMode.Delivery: return "delivery";
                default: return null;
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive. For example, "Dispatch" or " dispatch" yields
        /// null, as does a null string.
        /// </summary>
        internal static DeliveryToAddressMode? ParseDeliveryToAddressMode(this string value)
        {
            switch (value)
            {
                case "dispatch": return DeliveryToAddressMode.Dispatch;
                case "delivery": return DeliveryToAddressMode.Delivery;
                default: return null;
            }
        }
    }
}
