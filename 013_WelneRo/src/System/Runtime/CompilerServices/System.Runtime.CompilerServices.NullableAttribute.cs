/*
 * Declares a sealed nullability attribute for classes, events, fields, generic parameters,
 * parameters, properties and return values. It can appear at most once per target and is not
 * inherited.
 */
namespace System.Runtime.CompilerServices
{
    [global::System.AttributeUsage(
        global::System.AttributeTargets.Class
        | global::System.AttributeTargets.Event
        | global::System.AttributeTargets.Field
        | global::System.AttributeTargets.GenericParameter
        | global::System.AttributeTargets.Parameter
        | global::System.AttributeTargets.Property
        | global::System.AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    sealed partial class NullableAttribute : global::System.Attribute
    {
        /// <summary>
        /// Wraps the single flag byte in a one-element NullableFlags array.
        /// </summary>
        public NullableAttribute(global::System.Byte e)
        {
            this.NullableFlags = new global::System.Byte[] { e };
        }
    }
}
