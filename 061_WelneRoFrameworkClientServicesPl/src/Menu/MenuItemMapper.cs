/*
 * Converts menu items between the platform interface and the core framework types; the framework
 * direction walks the item tree and maps child items, the category and the product through their
 * own mappers.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    using System;
    using System.Linq;

    using WelneRo.Framework.Client.Services.Platform.Menu;

    public static class MenuItemMapper
    {
        public static TMenuItem ToPlatform<TMenuItem>(this IMenuItem menuItem)
            where TMenuItem : IMenuItem, new()
        {
            if (menuItem == null)
            {
                return default;
            }

            // Child items, product and category are assigned without conversion; only the
            // framework direction maps them.
            var platformMenuItem = new TMenuItem
            {
                Id = menuItem.Id,
                Name = menuItem.Name,
                Description = menuItem.Description,
                Items = menuItem.Items,
                Product = menuItem.Product,
                Category = menuItem.Category,
                Type = menuItem.Type
            };
            return platformMenuItem;
        }

        public static Core.Services.Menu.MenuItem ToFramework(this IMenuItem menuItem)
        {
            if (menuItem == null)
            {
                return null;
            }

            // Type arrives as text; if it is null or names no enum member, TryParse returns false
            // and menuItemType keeps the enum's default value, zero, instead of throwing.
            Enum.TryParse(menuItem.Type, out Core.Services.Menu.MenuItemType menuItemType);

            // Child items are mapped recursively through this method; a null list stays null
            // instead of becoming empty.
            return new Core.Services.Menu.MenuItem(
                menuItem.Id,
                menuItem.Items?.Select(x => x.ToFramework()).ToList(),
                menuItem.Category.ToFramework(),
                menuItem.Product.ToFramework(),
                menuItemType)
                       {
                           Name = menuItem.Name,
                           Description = menuItem.Description
                       };
        }
    }
}
