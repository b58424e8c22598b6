/*
 * Argument checks that throw ArgumentNullException for null and ArgumentException for a
 * zero-length string or array. Otherwise the value is returned, so a check can sit inline in an
 * assignment. The ThrowIfNull and ThrowIfNullOrEmpty extension forms run the same checks and
 * discard the returned value.
 */
using System;

namespace WelneRo.Framework.Infrastructure.Utils
{
    /// <summary>
    /// Argument checks that throw on a missing value and otherwise hand the value back.
    /// </summary>
    public static class Guard
    {
        public static T NotNull<T>(T value, string parameterName)
        {
            // For an unconstrained T, a non-nullable value type never equals null, so structs
            // always pass. A Nullable without a value does throw.
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }

            return value;
        }

        public static string NotEmpty(string value, string parameterName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }

            // Only length 0 is rejected. Whitespace-only strings such as " " pass.
            if (value.Length == 0)
            {
                throw new ArgumentException("Value cannot be null or empty.", parameterName);
            }

            return value;
        }

        public static T[] NotEmpty<T>(T[] value, string parameterName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }

            // Only a null or zero-length array is rejected. An array whose elements are null still
            // passes.
            if (value.Length == 0)
            {
                throw new ArgumentException("Value cannot be null or empty.", parameterName);
            }

            return value;
        }

        /// <summary>
        /// Because this is an extension method, it can be called as arg.ThrowIfNull(nameof(arg)),
        /// with the same exceptions as NotNull.
        /// </summary>
        public static void ThrowIfNull<T>(this T value, string parameterName)
        {
            NotNull(value, parameterName);
        }

        public static void ThrowIfNullOrEmpty(this string value, string parameterName)
        {
            // Null throws ArgumentNullException and "" throws ArgumentException, exactly as
            // NotEmpty does.
            NotEmpty(value, parameterName);
        }
    }
}
