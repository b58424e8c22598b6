/*
 * Declares the Microsoft.CodeAnalysis.EmbeddedAttribute marker type inside this assembly. It has
 * no members.
 */
namespace Microsoft.CodeAnalysis
{
    using System;

    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
