/*
 * Declares two internal attributes in System.Runtime.CompilerServices that keep nullability data
 * as raw bytes. One holds a byte array and the other a single byte. Both allow one instance per
 * target and are not inherited.
 */
namespace System.Runtime.CompilerServices
{
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.GenericParameter |
        AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>
        /// Wraps the single byte in a one-element array, so NullableFlags has the same shape
        /// whichever constructor is used.
        /// </summary>
        public NullableAttribute(byte b)
        {
            this.NullableFlags = new byte[] { b };
        }

        /// <summary>
        /// Keeps the caller's array reference as given, so a null argument leaves NullableFlags
        /// null.
        /// </summary>
        public NullableAttribute(byte[] flags)
        {
            this.NullableFlags = flags;
        }
    }

    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Interface | AttributeTargets.Method |
        AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;

        public NullableContextAttribute(byte p)
        {
            this.Flag = p;
        }
    }
}
