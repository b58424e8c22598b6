/*
 * Converts category menu items between the platform interface and the core framework type; both
 * directions return null or default for a null source.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    using WelneRo.Framework.Client.Services.Platform.Menu;

    public static class CategoryMenuItemMapper
    {
        public static TCategory ToPlatform<TCategory>(this ICategoryMenuItem category)
            where TCategory : ICategoryMenuItem, new()
        {
            if (category == null)
            {
                return default;
            }

            // Images and Extensions are assigned without conversion, since the target implements
            // the same interface.
            var categoryMenuItem = new TCategory { Extensions = category.Extensions, Images = category.Images, Name = category.Name, Description = category.Description };

            return categoryMenuItem;
        }

        public static Core.Services.Menu.CategoryMenuItem ToFramework(this ICategoryMenuItem category)
        {
            // The arguments follow the framework constructor's order: name, description, converted
            // images, extensions; only Images goes through a mapper.
            return category == null
                       ? null
                       : new Core.Services.Menu.CategoryMenuItem(
                             category.Name,
                             category.Description,
                             category.Images.ToFramework(),
                             category.Extensions);
        }
    }
}
