
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    #nullable disable
    /// <summary>
    /// An enumeration of the item types that can be contained within menus.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Essential Platform Client", "10.9.13.0")]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::Essential.Interfaces.EnumConstantsGenerator(GeneratorVersion = "10.9.13.0")]
    public static class MenuItemType
    {
        /// <summary>
        /// Represents a category menu list item.
        /// </summary>
        public const string Category = "Category";

        /// <summary>
        /// Represents a product menu list item.
        /// </summary>
        public const string Product = "Product";
    }
}
