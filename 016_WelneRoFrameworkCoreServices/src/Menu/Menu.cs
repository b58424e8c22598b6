/*
 * Holds a menu as a tree of MenuItem nodes with a restaurant id and a free-form info map, and
 * finds an item anywhere in that tree by id. The private fields are themselves marked for
 * serialization.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace WelneRo.Framework.Core.Services.Menu
{
    [DataContract]
    public class Menu
    {
        [DataMember] private List<MenuItem> _menuItems;
        [DataMember] private IDictionary<string, string> _additionalInfo;
        [DataMember] private long _restaurantId;

        /// <summary>
        /// Private, so outside code must supply items when it creates a Menu.
        /// </summary>
        private Menu()
        {
        }

        public Menu(long restaurantId, IEnumerable<MenuItem> menuItems)
        {
            _restaurantId = restaurantId;
            SetMenuItems(menuItems);
        }

        public Menu(IEnumerable<MenuItem> menuItems)
        {
            SetMenuItems(menuItems);
        }

        public IReadOnlyCollection<MenuItem> MenuItems => _menuItems ?? (_menuItems = new List<MenuItem>());

        [DataMember]
        public long RestaurantId => _restaurantId;

        [DataMember]
        public IDictionary<string, string> AdditionalInfo
        {
            get => _additionalInfo ?? (_additionalInfo = new Dictionary<string, string>());
            set => _additionalInfo = value;
        }

        /// <summary>
        /// Copies the sequence into a new list, so later changes to the caller's collection do not
        /// reach the menu. Null clears the items, and MenuItems then reads as an empty list.
        /// </summary>
        public void SetMenuItems(IEnumerable<MenuItem> menuItems)
        {
            _menuItems = menuItems?.ToList();
        }

        public MenuItem FindMenuItem(string itemId, out MenuItem parentItem)
        {
            return FindMenuItem(_menuItems, itemId, out parentItem);
        }

        /// <summary>
        /// Checks the whole current level first, then descends into each item's children in order,
        /// so a shallow match wins over a deeper one with the same id. On a match, parentItem is
        /// the item whose Items hold it, or null at the top level. For example, with top-level A
        /// holding child B, searching "B" returns B with parent A.
        /// </summary>
        private MenuItem FindMenuItem(IEnumerable<MenuItem> menuItems, string itemId, out MenuItem parentItem,
            MenuItem parent = null)
        {
            parentItem = parent;
            
            if (menuItems == null || !menuItems.Any())
            {
                return null;
            }

            MenuItem foundItem = menuItems.FirstOrDefault(item => item.Id == itemId);
            if (foundItem != null)
            {
                return foundItem;
            }

            foreach (MenuItem menuItem in menuItems)
            {
                var items = menuItem.Items;
                if (items != null && items.Any())
                {
                    foundItem = FindMenuItem(items, itemId, out parentItem, menuItem);
                    if (foundItem != null)
                    {
                        return foundItem;
                    }
                }
            }

            return foundItem;
        }
    }
}
