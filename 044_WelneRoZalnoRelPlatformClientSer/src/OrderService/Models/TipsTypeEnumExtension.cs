/*
 * Converts TipsType to and from its wire strings: Dollars and Percent are written as their names,
 * and parsing reverses that.
 */
namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    internal static class TipsTypeEnumExtension
    {
        internal static string ToSerializedValue(this TipsType? value)
        {
            return value == null ? null : ((TipsType)value).ToSerializedValue();
        }
        
        internal static string ToSerializedValue(this TipsType value)
        {
            switch (value)
            {
                case TipsType.Dollars: return "Dollars";
                case TipsType.Percent: return "Percent";
            }
            // Any other value, for example one cast from an integer, gives null.
            return null;
        }

        internal static TipsType? ParseTipsType(this string value)
        {
             // Case-sensitive, so "percent" or a null string returns null rather than a default.
             switch (value)
            {
                case "Dollars": return TipsType.Dollars; 
                case "Percent": return TipsType.Percent; 
                default: return null;
            }
        }

    }
}
