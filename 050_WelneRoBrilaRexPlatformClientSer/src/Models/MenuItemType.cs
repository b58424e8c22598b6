namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Defines the constants that are used to identify the menu item types.
    /// </summary>
    public static class MenuItemType
    {
        /// <summary>
        /// Item type: <c>Category</c>.
        /// </summary>
        public const string Category = @"Category";

        /// <summary>
        /// Item type: <c>Product</c>.
        /// </summary>
        public const string Product = @"Product";
    }
}
