/*
 * Models one choosable entry inside a combo slot: a product with a selected size, optional child
 * items and selected modifiers, plus cost and calorie values that can be updated after
 * construction. Display values are derived, not stored: the image comes from the first selected
 * modifier or falls back to the item's own images, and display cost and calories add the selected
 * size's figure from the product to the first selected modifier's figure. Sum merges two nullable
 * numbers so one missing side never nulls the total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Menu;

namespace WelneRo.Framework.Core.Services.ComboBundle {
    [Serializable]
    public class ComboBundleMenuItem {
        private List<ComboBundleMenuItem> _items;
        private Dictionary<string, string> _extensions;

        private List<Modifier> _selectedModifiers;

        public ComboBundleMenuItem(
            string id,
            string name,
            string selectedSizeId,
            ComboBundleMenuItemType type,
            Images images,
            Product product,
            double? calories = default(double?),
            double? cost = default(double?),
            IEnumerable<ComboBundleMenuItem> items = null,
            IEnumerable<Modifier> selectedModifiers = null,
            IDictionary<string, string> extensions = null) {
            Id = id;
            Name = name;
            SelectedSizeId = selectedSizeId;
            Type = type;
            Images = images;
            Product = product;
            Cost = cost;
            Calories = calories;
            // Child items and modifiers are copied into new lists, so later changes to the
            // caller's sequences do not reach this object; null stays null until the getters
            // create empty lists.
            _items = items?.ToList();
            _selectedModifiers = selectedModifiers?.ToList();

            if (extensions != null) {
                // The copy uses an ordinal ignore-case comparer, so keys differing only in case
                // collide; the constructor throws if the incoming dictionary holds two such keys.
                _extensions = new Dictionary<string, string>(extensions, System.StringComparer.OrdinalIgnoreCase);
            }
        }        

        /// <summary>
        /// Gets the id of the menu item
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// Gets the id of the selected size
        /// </summary>
        public string SelectedSizeId { get; private set; }

        /// <summary>
        /// Gets the name of the menuitem
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the type of the menuitem
        /// </summary>
        public ComboBundleMenuItemType Type { get; private set; }

        /// <summary>
        /// Gets the images
        /// </summary>
        public Images Images { get; private set; }

        /// <summary>
        /// Gets the cost
        /// </summary>
        public double? Cost { get; private set; }

        /// <summary>
        /// Gets the calories
        /// </summary>
        public double? Calories { get; private set; }

        /// <summary>
        /// Gets the product
        /// </summary>
        public Product Product { get; private set; }

        /// <summary>
        /// Gets the child items for grouped products
        /// </summary>
        public List<ComboBundleMenuItem> Items => _items ?? (_items = new List<ComboBundleMenuItem>());

        /// <summary>
        /// Gets the extensions
        /// </summary>
        public Dictionary<string, string> Extensions => _extensions ?? (_extensions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));

        /// <summary>
        /// Gets the selected modifiers
        /// </summary>
        public List<Modifier> SelectedModifiers => _selectedModifiers ?? (_selectedModifiers = new List<Modifier>());

        public void UpdateSize(string sizeId)
        {
            this.SelectedSizeId = sizeId;
        }

        public void UpdateCost(double? cost) {
            this.Cost = cost;
        }

        public void UpdateCalories (double? calories) {
            this.Calories = calories;
        }

        public string GetDisplayImage()
        {
            // Only the first selected modifier is considered; with none selected, the item's own
            // Images is used.
            return this.SelectedModifiers.Any()
                ? this.SelectedModifiers.First().Images.ImageUrl
                : this.Images.ImageUrl;
        }

        public double? GetDisplayCost()
        {
            double? cost = null;

            // With no size selected, the size contribution is skipped rather than looked up.
            if (!string.IsNullOrEmpty(this.SelectedSizeId))
            {
                // Finds the size by id in the product's size list; a missing product, size list or
                // matching size yields null, which Sum ignores.
                var sizeCost = this.Product?.Sizes?.FirstOrDefault(x => x.Id == this.SelectedSizeId)?.Cost;
                Sum(cost, sizeCost, out cost);
            }

            // Only the first selected modifier contributes. Example: size cost 3.5 and modifier
            // cost 1.0 give 4.5; size not found and modifier cost 1.0 give 1.0; neither gives
            // null.
            var modifier = this.SelectedModifiers.FirstOrDefault();
            if (modifier != null)
            {
                var modifierCost = modifier.Cost;
                Sum(cost, modifierCost, out cost);
            }

            return cost;
        }

        public double? GetDisplayCalories()
        {
            // Mirrors GetDisplayCost step for step, reading Calories from the size and the
            // modifier instead of Cost.
            double? cost = null;

            if (!string.IsNullOrEmpty(this.SelectedSizeId))
            {
                var sizeCost = this.Product?.Sizes?.FirstOrDefault(x => x.Id == this.SelectedSizeId)?.Calories;
                Sum(cost, sizeCost, out cost);
            }

            var modifier = this.SelectedModifiers.FirstOrDefault();
            if (modifier != null)
            {
                var modifierCost = modifier.Calories;
                Sum(cost, modifierCost, out cost);
            }

            return cost;
        }

        /// <summary>
        /// Null acts as absent: both present gives their sum, one present gives that one, neither
        /// gives null, so a zero is kept as a real value.
        /// </summary>
        private void Sum(double? first, double? second, out double? result)
        {
            if (first != null && second != null)
            {
                result = first + second;
            }
            else if (first != null)
            {
                result = first;
            }
            else if (second != null)
            {
                result = second;
            }
            else
            {
                result = null;
            }
        }
    }
}
