/*
 * Serializable node of a menu tree: an id, a type that defaults to Product, optional category or
 * product data, and child items.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelneRo.Framework.Core.Services.Menu
{
    [DataContract]
    public class MenuItem
    {
        private IList<MenuItem> _items;

        public MenuItem(string id = default, IList<MenuItem> items = default, CategoryMenuItem category = default,
            ProductMenuItem product = default, MenuItemType type = MenuItemType.Product,
            IDictionary<string, string> extensions = default)
        {
            Id = id;
            Category = category;
            Product = product;
            Type = type;
            // Keeps the caller's list itself rather than a copy, so changes to that list show up
            // in Items.
            _items = items;
        }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public CategoryMenuItem Category { get; set; }

        [DataMember]
        public ProductMenuItem Product { get; set; }

        [DataMember]
        public MenuItemType Type { get; set; }

        /// <summary>
        /// Get-only. A null list becomes an empty one on first read, so children are added through
        /// this list.
        /// </summary>
        [DataMember]
        public IList<MenuItem> Items => _items ?? (_items = new List<MenuItem>());
    }
}
