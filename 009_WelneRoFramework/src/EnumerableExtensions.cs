/*
 * Appends one element to a sequence only when a flag is set; otherwise the source sequence itself
 * is returned unchanged.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework
{
    public static class EnumerableExtensions
    {
        public static IEnumerable<TSource> AppendIf<TSource>(this IEnumerable<TSource> source, bool condition, TSource element)
        {
            if (!condition)
            {
                return source;
            }

            return source.Append(element);
        }
    }
}
