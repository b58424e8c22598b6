/*
 * Declares internal attribute types that record nullability metadata: NullableAttribute holds an
 * array of flag bytes, NullableContextAttribute holds a single flag byte, and EmbeddedAttribute
 * carries no data. Each type is internal and sealed, so it is visible only inside this assembly.
 * The AttributeUsage settings forbid repeating either nullable attribute on one target and stop
 * them from being inherited.
 */
#pragma warning disable 1591

namespace Microsoft.CodeAnalysis
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    internal sealed class EmbeddedAttribute : global::System.Attribute
    {
    }
}

#pragma warning restore 1591

namespace System.Runtime.CompilerServices
{
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Event | global::System.AttributeTargets.Field | global::System.AttributeTargets.GenericParameter | global::System.AttributeTargets.Parameter | global::System.AttributeTargets.Property | global::System.AttributeTargets.ReturnValue, AllowMultiple=false, Inherited=false)]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    internal sealed class NullableAttribute : global::System.Attribute
    {
        public readonly byte[] NullableFlags;

        public NullableAttribute(byte[] flags)
        {
            this.NullableFlags = flags;
        }

        public NullableAttribute(byte flag)
        {
            // Wraps the single flag in a one-element array so that readers of NullableFlags handle
            // both constructors the same way; for example, flag 1 becomes [1].
            this.NullableFlags = new byte[]{flag};
        }
    }

    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Delegate | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Method | global::System.AttributeTargets.Struct, AllowMultiple=false, Inherited=false)]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    internal sealed class NullableContextAttribute : global::System.Attribute
    {
        public readonly byte Flag;

        public NullableContextAttribute(byte flag)
        {
            this.Flag = flag;
        }
    }
}
