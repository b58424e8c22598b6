/*
 * Derives a category's display mode from the menu item's "categorydisplaymode" extension value.
 */
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Mitenex.Application.Services.Menu.Models;

namespace WelneRo.Mitenex.Application.Services.Menu
{
    public static class CategoryMenuItemExtensions
    {
        public static CategoryDisplayMode GetDisplayMode(this CategoryMenuItem menuItem)
        {
            var displayMode = CategoryDisplayMode.Unspecified;

            // A missing, null or empty value skips Convert and leaves Unspecified; any other
            // unrecognized text also ends as Unspecified through Convert.
            if (menuItem.Extensions.TryGetValue("categorydisplaymode", out string mode) && !string.IsNullOrEmpty(mode))
            {
                displayMode = CategoryDisplayMode.Convert(mode);
            }

            return displayMode;
        }
    }
}
