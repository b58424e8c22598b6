/*
 * Declares an empty, sealed attribute type that has no members or behavior.
 */
namespace Microsoft.CodeAnalysis
{
    sealed class EmbeddedAttribute : global::System.Attribute
    {

    }
}
