using System;
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.ComboBundle {
    [Serializable]
    public class ComboBundleItem {
        private IList<ComboBundleMenuItem> _availableItems;
        private IDictionary<string, string> _extensions;
        public ComboBundleItem(string id, string name, IList<ComboBundleMenuItem> availableItems, IDictionary<string, string> extensions) {
            Id = id;
            Name = name;
            _availableItems = availableItems;
            _extensions = extensions;
        }

        /// <summary>
        /// Gets the id of the combobundle item
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// Gets the name of the combobundle item
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the available menu items
        /// </summary>
        public IList<ComboBundleMenuItem> AvailableItems => _availableItems ?? (_availableItems = new List<ComboBundleMenuItem>());

        /// <summary>
        /// Gets the selected item
        /// </summary>
        public ComboBundleMenuItem SelectedItem { get; set; }

        /// <summary>
        /// Gets the product extensions
        /// </summary>
        public IDictionary<string, string> Extensions => _extensions ?? (_extensions = new Dictionary<string, string>());
    }
}
