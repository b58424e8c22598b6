namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Маппер <see cref="MenuItem"/> в <see cref="Product"/>
    /// </summary>
    public static class MenuItemMapper
    {
        /// <summary>
        /// Маппинг <see cref="MenuItem"/> в <see cref="Product"/>
        /// </summary>
        /// <param name="menuItem">Информация о пункте меню</param>
        public static Product ToProduct(this MenuItem menuItem)
        {
            // Only basic fields are copied, so the result has no sizes, modifier groups or
            // availability. Product must be set on the menu item, or this throws.
            return new Product
            {
                Id = menuItem.Id,
                Name = menuItem.Name,
                Description = menuItem.Description,
                Cost = menuItem.Product.Cost,
                Calories = menuItem.Product.Calories,
                Images = menuItem.Product.Images,
            };
        }
    }
}
