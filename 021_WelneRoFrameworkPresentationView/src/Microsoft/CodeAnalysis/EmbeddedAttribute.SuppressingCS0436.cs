/*
 * Empty internal marker attribute, declared with CS0436 name-clash warnings silenced.
 */
#pragma warning disable CS0436

namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
