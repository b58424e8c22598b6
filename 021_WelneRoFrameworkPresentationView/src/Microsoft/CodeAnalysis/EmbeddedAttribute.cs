/*
 * Declares an empty, internal sealed attribute with no usage restrictions or members.
 */
namespace Microsoft.CodeAnalysis
{
    using System;

    internal sealed class EmbeddedAttribute : Attribute
    {
    }
}
