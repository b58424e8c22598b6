/*
 * Converts a value that pairs display text with a 64-bit number between the platform
 * IInt64TextValue shape and the framework Int64TextValue.
 */
using WelneRo.Framework.Core.Services.Locations;
#nullable enable
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public static class Int64TextValueMapper
    {
        public static Int64TextValue ToFramework(this IInt64TextValue int64TextValue)
        {
            return new Int64TextValue(
                int64TextValue.Text,
                int64TextValue.Value
            );
        }

        /// <summary>
        /// Text and Value are copied unchanged into a new TTextValueInt64. A null source throws
        /// when its properties are read.
        /// </summary>
        public static TTextValueInt64 ToPlatform<TTextValueInt64>(this IInt64TextValue int64TextValue)
            where TTextValueInt64 : IInt64TextValue, new()
        {
            return new TTextValueInt64
            {
                Text = int64TextValue.Text,
                Value = int64TextValue.Value
            };
        }
    }
}
#nullable disable
