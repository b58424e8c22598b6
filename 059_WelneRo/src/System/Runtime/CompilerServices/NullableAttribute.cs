/*
 * Internal attribute that can be applied once per target to classes, properties, fields, events,
 * parameters, return values or generic parameters, and is not inherited.
 */
using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsageAttribute(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableAttribute : Attribute
    {
        /// <summary>
        /// Wraps the single byte argument in a one-element NullableFlags array.
        /// </summary>
        public NullableAttribute(byte @as)
        {
            NullableFlags = new byte[] { @as };
        }
    }
}
