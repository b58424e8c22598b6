/*
 * Immutable description of a combo bundle, holding its name, type id, prices, option slots and
 * string extensions, all set once by the constructor.
 */
using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.ComboBundle {
    public class ComboBundle {
        private IList<ComboBundleItem> _items;
        private IDictionary<string, string> _extensions;

        public ComboBundle(string name, string bundleTypeId, double? price, double? totalPrice, IList<ComboBundleItem> items, IDictionary<string, string> extensions, bool supportsSpecialInstructions) {
            Name = name;
            BundleTypeId = bundleTypeId;
            Price = price;
            TotalPrice = totalPrice;
            _items = items;
            _extensions = extensions;
            SupportsSpecialInstructions = supportsSpecialInstructions;
        }

        public string Name { get; }
        public double? Price { get; }
        public double? TotalPrice { get; }
        public string BundleTypeId { get; }
        /// <summary>
        /// The passed list is kept by reference, not copied; when the constructor received null,
        /// the first read creates and stores an empty list, so Items never returns null.
        /// </summary>
        public IList<ComboBundleItem> Items => _items ?? (_items = new List<ComboBundleItem>());
        public IDictionary<string, string> Extensions => _extensions ?? (_extensions = new Dictionary<string,string>());
        public bool SupportsSpecialInstructions { get; }
    }
}
