/*
 * Maps OrderStatus values to and from their wire strings. The two ToSerializedValue overloads turn
 * an enum or a nullable enum into text, and ParseOrderStatus turns text back. Each listed member's
 * string equals its own name, so the six listed values round-trip unchanged.
 */
namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    internal static class OrderStatusEnumExtension
    {
        internal static string ToSerializedValue(this OrderStatus? value)
        {
            // A null nullable value gives null; otherwise the value is unwrapped and handled by
            // the non-nullable overload below.
            return value == null ? null : ((OrderStatus)value).ToSerializedValue();
        }
        
        internal static string ToSerializedValue(this OrderStatus value)
        {
            switch (value)
            {
                case OrderStatus.Completed: return "Completed";
                case OrderStatus.Canceled: return "Canceled";
                case OrderStatus.Transmitting: return "Transmitting";
                case OrderStatus.Scheduled: return "Scheduled";
                case OrderStatus.PendingManualFire: return "PendingManualFire";
                case OrderStatus.InProgress: return "InProgress";
            }
            // Reached only for values outside the switch, such as an integer cast to OrderStatus,
            // and those serialize as null.
            return null;
        }

        internal static OrderStatus? ParseOrderStatus(this string value)
        {
             // Matching is exact and case-sensitive, so "completed", unknown text or a null string
             // all fall to the default and give null.
             switch (value)
            {
                case "Completed": return OrderStatus.Completed; 
                case "Canceled": return OrderStatus.Canceled; 
                case "Transmitting": return OrderStatus.Transmitting; 
                case "Scheduled": return OrderStatus.Scheduled; 
                case "PendingManualFire": return OrderStatus.PendingManualFire; 
                case "InProgress": return OrderStatus.InProgress; 
                default: return null;
            }
        }

    }
}
