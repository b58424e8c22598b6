/*
 * Empty sealed internal attribute type with no members and no usage restrictions of its own.
 */
namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
