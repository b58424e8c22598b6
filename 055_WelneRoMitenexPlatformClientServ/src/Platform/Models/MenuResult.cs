namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using WelneRo.Framework.Client.Services.Platform.Menu;
    using System.Collections.Generic;

    /// <summary>
    /// Menu result.
    /// </summary>
    public partial class MenuResult : IMenuResult
    {
        /// <summary>
        /// Initializes a new instance of the MenuResult class.
        /// </summary>
        /// <param name="menuItems">Gets or sets the menu items.</param>
        /// <param name="tag">Gets or sets the ETag property.</param>
        public MenuResult(IList<IMenuItem> menuItems, string tag)
        {
            // The list is kept by reference and is not copied, so later changes through the
            // caller's list show up here. Null is accepted for both arguments.
            Items = menuItems;
            Tag = tag;
        }

        /// <summary>
        /// Gets the menu items.
        /// </summary>
        public IList<IMenuItem> Items { get; }

        /// <summary>
        /// Gets the ETag property.
        /// </summary>
        public string Tag { get; }
    }
}
