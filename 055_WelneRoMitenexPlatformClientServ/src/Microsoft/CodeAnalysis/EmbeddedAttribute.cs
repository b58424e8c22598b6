namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Indicates that the specified symbol was brought into the compilation by an embedded reference rather than a 
    /// primary reference.
    /// </summary>
    internal sealed class EmbeddedAttribute : global::System.Attribute
    {
        /// <summary>
        /// This parameterless constructor lets the attribute be written as [Embedded] with no
        /// arguments.
        /// </summary>
        public EmbeddedAttribute() { }
    }
}
