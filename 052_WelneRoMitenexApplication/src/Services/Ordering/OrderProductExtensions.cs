/*
 * Recognizes order products that came from an items-as-sizes category by reading two extension
 * keys.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Mitenex.Application.Services.Menu.Models;

namespace WelneRo.Mitenex.Application.Services.Ordering
{
    public static class OrderProductExtensions
    {
        /// <summary>
        /// Returns true only when both "itemsassizescategoryid" and "categorydisplaymode" are
        /// present; an empty mode still counts and converts to Unspecified. On false both out
        /// values are null.
        /// </summary>
        public static bool IsCategoryComboBundle(this OrderProduct menuItem, out string categoryId, out CategoryDisplayMode displayMode)
        {
            if (menuItem.Extensions.TryGetValue("itemsassizescategoryid", out string catId) &&
                menuItem.Extensions.TryGetValue("categorydisplaymode", out string categoryDisplayMode))
            {
                displayMode = CategoryDisplayMode.Convert(categoryDisplayMode);
                categoryId = catId;

                return true;
            }

            categoryId = null;
            displayMode = null;
            return false;
        }
    }
}
