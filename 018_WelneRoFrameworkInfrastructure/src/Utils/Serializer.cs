using WelneRo.Framework.Serialization;

namespace WelneRo.Framework.Infrastructure.Utils
{
    /// <summary>
    /// JSON text for values carried in parameter bundles and caches, through FrameworkJsonSerializer.
    /// </summary>
    public static class Serializer
    {
        public static string Serialize<T>(this T value)
        {
            return FrameworkJsonSerializer.Serialize(value);
        }

        public static T Deserialize<T>(this string value)
        {
            return FrameworkJsonSerializer.Deserialize<T>(value);
        }
    }
}
