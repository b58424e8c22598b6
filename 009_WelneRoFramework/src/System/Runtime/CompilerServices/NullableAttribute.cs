/*
 * Declares System.Runtime.CompilerServices.NullableAttribute inside this assembly to carry C#
 * nullable reference type metadata. It is internal, allowed at most once per target and not
 * inherited.
 */
namespace System.Runtime.CompilerServices
{
    using System;

#pragma warning disable CA1018 // Mark attributes with AttributeUsageAttribute
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Event |
        AttributeTargets.Field |
        AttributeTargets.GenericParameter |
        AttributeTargets.Parameter |
        AttributeTargets.Property |
        AttributeTargets.ReturnValue,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        public NullableAttribute(byte flag)
        {
            // The single flag is stored as a one-element array, so NullableFlags has length one
            // for this constructor.
            NullableFlags = new byte[] { flag };
        }
    }
#pragma warning restore CA1018 // Mark attributes with AttributeUsageAttribute
}
