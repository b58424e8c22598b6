/*
 * Converts product menu items between the platform interface and the core framework type,
 * returning null or default for a null source in either direction.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    using WelneRo.Framework.Client.Services.Platform.Menu;

    public static class ProductMenuItemMapper
    {
        public static TProduct ToPlatform<TProduct>(this IProductMenuItem product)
            where TProduct : IProductMenuItem, new()
        {
            if (product == null)
            {
                return default;
            }

            // Images and Extensions are assigned without conversion, since the target implements
            // the same interface.
            var productMenuItem = new TProduct
            {
                Name = product.Name,
                Description = product.Description,
                Extensions = product.Extensions,
                Calories = product.Calories,
                Cost = product.Cost,
                Images = product.Images
            };

            return productMenuItem;
        }

        public static Core.Services.Menu.ProductMenuItem ToFramework(this IProductMenuItem product)
        {
            // The arguments follow the constructor's order: name, description, calories, converted
            // images, cost, extensions; only Images goes through a mapper.
            return product == null
                       ? null
                       : new Core.Services.Menu.ProductMenuItem(
                             product.Name,
                             product.Description,
                             product.Calories,
                             product.Images.ToFramework(),
                             product.Cost,
                             product.Extensions);
        }
    }
}
