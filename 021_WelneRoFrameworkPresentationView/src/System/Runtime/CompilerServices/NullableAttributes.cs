/*
 * Declares internal NullableAttribute and NullableContextAttribute types in
 * System.Runtime.CompilerServices, which the C# compiler uses to record nullable annotations.
 * CS0436 is silenced for clashes with imported types of the same name.
 */
#pragma warning disable CS0436

#nullable enable

namespace System.Runtime.CompilerServices
{
    [System.AttributeUsageAttribute(System.AttributeTargets.Class | System.AttributeTargets.Property | System.AttributeTargets.Field | System.AttributeTargets.Event | System.AttributeTargets.Parameter | System.AttributeTargets.ReturnValue | System.AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableAttribute : System.Attribute
    {
        /// <summary>
        /// A single byte is wrapped in a one-element array, so both constructors leave
        /// NullableFlags as an array.
        /// </summary>
        public NullableAttribute(byte value) => NullableFlags = new byte[] { value };

        public NullableAttribute(byte[] value) => NullableFlags = value;
    }

    [System.AttributeUsageAttribute(System.AttributeTargets.Class | System.AttributeTargets.Delegate | System.AttributeTargets.Method | System.AttributeTargets.Interface | System.AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableContextAttribute : System.Attribute
    {
        public NullableContextAttribute(byte value) => Flag = value;
    }
}
