// Stand-in for FlexiMvvm (FlexiMvvm root namespace helpers and FlexiMvvm.Exceptions), written from the project's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace FlexiMvvm
{
    public static class StringExtensions
    {
        /// <summary>Returns the string, or an empty string for null.</summary>
        public static string SelfOrEmpty(this string value) => value ?? string.Empty;
    }

    public static class EnumerableExtensions
    {
        /// <summary>Returns the sequence, or an empty sequence for null.</summary>
        public static IEnumerable<T> SelfOrEmpty<T>(this IEnumerable<T> source) => source ?? Enumerable.Empty<T>();
    }

    public static class ObjectExtensions
    {
        /// <summary>Returns the value, throwing when it is null.</summary>
        public static T NotNull<T>(this T value, [CallerArgumentExpression("value")] string name = null)
            => value is null ? throw new InvalidOperationException($"\"{name}\" is null.") : value;
    }

    /// <summary>Asks the linker to keep a type's members (there is no linker here; the mark only stays on the type).</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
    }
}

namespace FlexiMvvm.Exceptions
{
    /// <summary>
    /// Marks an exception whose message can be shown to the user as it is.
    /// </summary>
    public interface IUserFriendlyException
    {
        string Message { get; }
    }
}
