/*
 * Models one choice inside a combo group. The choice is either a category whose child products are
 * offered, or a single product with available sizes and at most one modifier group. The
 * constructor fixes three flags from availability data, and Mode turns them into a display mode in
 * priority order. ActionName then picks a prompt when nothing is chosen, or describes the chosen
 * size, product or modifier once something is. SetSelection stores a chosen menu item only when
 * its id is this choice's own id or the id of one of its children. Cost, calories and image come
 * from that item when one is set and fall back to the values captured at construction.
 */
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Mitenex.Common.Resources;
using FrameworkStrings = WelneRo.Framework.Resources.Strings;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup
{
    public class ComboProductItemViewModel : ViewModel
    {
        /// <summary>
        /// Fallback cost when nothing is selected; when the product has exactly one available size,
        /// the constructor replaces it with that size's cost.
        /// </summary>
        private readonly double? _cost;

        private readonly double? _calories;

        private readonly string _imageUrl;

        private ComboProductItemViewModel(string id, string name, double? cost, double? calories, ComboBundleMenuItemType type, string imageUrl, ComboBundleMenuItem menuItem, IEnumerable<ComboBundleMenuItem> items, string parentId)
        {
            Id = id;
            Name = name;
            _cost = cost;
            _calories = calories;
            _imageUrl = imageUrl;
            Type = type;
            Items = items.ToList();
            ParentId = parentId;
            SingleComboBundleMenuItem = menuItem;

            // A category only records whether any child product is available; SingleProduct,
            // modifiers and sizes stay unset, so Sizes is empty and Mode can only be Products or
            // None.
            if (Type == ComboBundleMenuItemType.Category)
            {
                var products = Items
                   .Select(x => x.Product)
                   .Where(product => product.Availability.IsAvailable)
                   .ToList();

                HasProducts = products.Any();

                return;
            }

            // Uses the menu item's own product if present, otherwise the only available child
            // product; Single throws when there are none or more than one.
            SingleProduct = SingleComboBundleMenuItem.Product ?? Items
                .Select(x => x.Product)
                .Single(product => product.Availability.IsAvailable);

            Sizes = SingleProduct.Sizes.Where(size => size.Availability.IsAvailable).ToList();

            // Expects at most one available modifier group; SingleOrDefault throws if two or more
            // are available.
            ModifiersGroup = SingleProduct?.ModifierGroups?.SingleOrDefault(modifier => modifier.Availability.IsAvailable);

            if (ModifiersGroup?.Modifiers != null)
            {
                HasModifiers = ModifiersGroup.Modifiers.Any(modifier => modifier.Availability.IsAvailable);
            }

            // For example, two available sizes turn on HasMultipleSizes and keep the item's own
            // cost; exactly one size supplies its cost and calories instead; no sizes keep the
            // item's values.
            if (Sizes.Count > 1)
            {
                HasMultipleSizes = true;
            }
            else
            {
                var productSize = Sizes.SingleOrDefault();

                if (productSize != null)
                {
                    _cost = productSize.Cost;
                    _calories = productSize.Calories;
                }
            }
        }

        public string Id { get; }

        public string ParentId { get; }

        public string Name { get; }

        /// <summary>
        /// A selected item's display calories win; if there is no selection, or it yields null, the
        /// captured value is used.
        /// </summary>
        public double? Calories => SelectedItem?.GetDisplayCalories() ?? _calories;

        public double? Cost => SelectedItem?.GetDisplayCost() ?? _cost;

        public string CostText => Cost.HasValue ? PriceFormatter.FormatPrice(Cost.Value) : string.Empty;

        public string CaloriesText
        {
            get
            {
                // The calories unit text is passed only when a cost exists; otherwise the
                // formatter gets null.
                var unit = Cost.HasValue ? FrameworkStrings.Submenu_CaloriesFormat_Text : null;

                return Calories.HasValue ? CaloriesFormatter.FormatCalories(Calories, unit) : string.Empty;
            }
        }

        public ComboBundleMenuItemType Type { get; }

        public string ImageUrl => SelectedItem?.GetDisplayImage() ?? _imageUrl;

        public bool IsSelected
        {
            get => _isSelected;
            private set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Checked in priority order: a category with available products is always Products, and a
        /// product with several sizes and available modifiers is SizesAndModifiers, not Sizes.
        /// </summary>
        public ComboBundleMenuItemDisplayMode Mode
        {
            get
            {
                if (HasProducts)
                {
                    return ComboBundleMenuItemDisplayMode.Products;
                }

                if (HasMultipleSizes && HasModifiers)
                {
                    return ComboBundleMenuItemDisplayMode.SizesAndModifiers;
                }

                if (HasModifiers)
                {
                    return ComboBundleMenuItemDisplayMode.Modifiers;
                }

                if (HasMultipleSizes)
                {
                    return ComboBundleMenuItemDisplayMode.Sizes;
                }

                return ComboBundleMenuItemDisplayMode.None;
            }
        }

        public string ActionName
        {
            get
            {
                // With a selection the label names what was chosen; a Sizes lookup that finds no
                // matching size returns null rather than falling through.
                if (SelectedItem != null)
                {
                    switch (Mode)
                    {
                        case ComboBundleMenuItemDisplayMode.Sizes:
                            return Sizes.FirstOrDefault(x => x.Id == SelectedItem.SelectedSizeId)?.Name;

                        case ComboBundleMenuItemDisplayMode.Products:
                            return SelectedItem.Name;

                        case ComboBundleMenuItemDisplayMode.Modifiers:
                            return ModifiersGroup?.Modifiers?.FirstOrDefault(x => SelectedItem.SelectedModifiers.Select(b => b.Id).Contains(x.Id))?.Name;

                        case ComboBundleMenuItemDisplayMode.SizesAndModifiers:
                            var size = Sizes.FirstOrDefault(x => x.Id == SelectedItem.SelectedSizeId)?.Name;
                            var modifier = ModifiersGroup?.Modifiers?.FirstOrDefault(x => SelectedItem.SelectedModifiers.Select(b => b.Id).Contains(x.Id))?.Name;
                            // Either part can be missing, giving for example ", " followed by the
                            // modifier name when no size matches.
                            return $"{size}, {modifier}";
                    }
                }
                else
                {
                    // Without a selection the label is a prompt that matches what the user still
                    // has to choose.
                    switch (Mode)
                    {
                        case ComboBundleMenuItemDisplayMode.Sizes:
                            return Strings.ProductDetails_ComboGroupProductItemAction_SelectSize;

                        case ComboBundleMenuItemDisplayMode.Products:
                        case ComboBundleMenuItemDisplayMode.Modifiers:
                            return Strings.ProductDetails_ComboGroupProductItemAction_SelectType;

                        case ComboBundleMenuItemDisplayMode.SizesAndModifiers:
                            return Strings.ProductDetails_ComboGroupProductItemAction_SelectSizeAndType;
                    }
                }


                // Reached only when Mode matched no case above, as with None, and then shows the
                // name of the only available size, or empty if there is none.
                if (!HasMultipleSizes)
                {
                    return Sizes.FirstOrDefault()?.Name ?? string.Empty;
                }

                return string.Empty;
            }
        }

        public IReadOnlyCollection<ComboBundleMenuItem> Items { get; }

        public ComboBundleMenuItem SingleComboBundleMenuItem { get; }

        public Product SingleProduct { get; }

        private IReadOnlyCollection<ProductSize> _sizes;

        public IReadOnlyCollection<ProductSize> Sizes
        {
            // Lazily creates an empty list, so category items, which never set sizes, still return
            // a non-null collection.
            get => _sizes ?? (_sizes = new List<ProductSize>());
            private set
            {
                if (Equals(Sizes, value))
                {
                    return;
                }

                _sizes = value;

                // ActionName reads Sizes, so its label is refreshed too.
                RaisePropertyChanged(nameof(ActionName));

                RaisePropertyChanged();
            }
        }

        public WelneRo.Framework.Core.Services.Menu.ModifiersGroup ModifiersGroup { get; }

        public ComboBundleMenuItem SelectedItem
        {
            get => _selectedItem;
            private set
            {
                if (Equals(_selectedItem, value))
                {
                    return;
                }

                _selectedItem = value;

                // Every display property that prefers the selected item over the captured
                // fallbacks is notified.
                RaisePropertyChanged(nameof(Calories));

                RaisePropertyChanged(nameof(CaloriesText));

                RaisePropertyChanged(nameof(Cost));

                RaisePropertyChanged(nameof(CostText));

                RaisePropertyChanged(nameof(ImageUrl));

                RaisePropertyChanged(nameof(ActionName));

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// These flags are set only in the constructor and drive Mode for the object's whole
        /// lifetime.
        /// </summary>
        private bool HasMultipleSizes { get; }

        private bool HasModifiers { get; }

        private bool HasProducts { get; }

        private bool _isSelected;

        private ComboBundleMenuItem _selectedItem;

        /// <summary>
        /// Create Combo Product Item View Model.
        /// </summary>
        /// <param name="comboMenuItem">Combo.</param>
        /// <returns>ComboProductItemViewModel</returns>
        public static ComboProductItemViewModel Create(ComboBundleMenuItem comboMenuItem, string parentId)
        {
            // A menu item without images gives a null fallback image URL.
            return new ComboProductItemViewModel(comboMenuItem.Id, comboMenuItem.Name, comboMenuItem.Cost, comboMenuItem.Calories, comboMenuItem.Type, comboMenuItem.Images?.ImageUrl, comboMenuItem, comboMenuItem.Items, parentId);
        }

        public void SetSelection(ComboBundleMenuItem selectedItem)
        {
            // Cleared first, so a menu item that does not match leaves no earlier selection
            // behind.
            SelectedItem = null;

            if (selectedItem == null)
            {
                IsSelected = false;
                return;
            }

            var selectedItemId = selectedItem.Id;

            // Matches this choice's own id or any child's id; the given menu item itself is stored
            // as the selection, not the matching child.
            if (selectedItem.Id == SingleComboBundleMenuItem.Id || Items.Any(x => x.Id == selectedItemId))
            {
                SelectedItem = selectedItem;
                IsSelected = true;
            }
            else
            {
                IsSelected = false;
            }
        }
    }
}
