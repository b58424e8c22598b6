/*
 * Declares an internal, sealed attribute type with no members.
 */
namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// It has no properties, so only whether it is applied carries meaning.
    /// </summary>
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
