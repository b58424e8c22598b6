using System.Collections.Generic;
using System.Net.Http.Headers;

namespace WelneRo.BrilaRex.Platform.Client
{
    /// <summary>
    /// The User-Agent entries the platform clients send: the app's name and the version of this
    /// client assembly.
    /// </summary>
    public static class UserAgent
    {
        public static IEnumerable<ProductInfoHeaderValue> Build()
        {
            var version = typeof(UserAgent).Assembly.GetName().Version?.ToString() ?? "1.0";

            yield return new ProductInfoHeaderValue("BrilaRex", version);
        }

        /// <summary>
        /// Adds each value to the header collection in order.
        /// </summary>
        public static void AddRange<T>(this HttpHeaderValueCollection<T> collection, IEnumerable<T> values)
            where T : class
        {
            foreach (var value in values)
            {
                collection.Add(value);
            }
        }
    }
}
