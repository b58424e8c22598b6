/*
 * Keeps the product-details screen as one flat, observable list of sections: a header, reset and
 * nutrition sections, the product groups, a special-instructions section and extra combo groups.
 * Callers add sections one at a time. The position-finding methods place each new section relative
 * to those already present, and fall back to just after the header. A product group's entries also
 * sit in this list, as a contiguous run of Count entries starting at GetStartIndex();
 * ReloadProductGroups relies on this to remove and rebuild them. The remaining methods look groups
 * up, toggle visibility, validate and query selections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.Collections;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.NutritionInformation;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos
{
    public class TacosObservableCollection : ObservableCollection<GroupingObservableCollection>
    {
        /// <summary>
        /// Product groups in the order they were added. Their entries also live in this collection,
        /// so this list and the flat contents have to change together, as ReloadProductGroups does.
        /// </summary>
        private List<TacosProductGroupObservableCollection> _productGroups = new List<TacosProductGroupObservableCollection>();
        private ProductDetailsHeaderViewModel _header;
        private ProductDetailsResetProductHeaderViewModel _resetProductHeader;
        private ProductDetailsNutritionInformationItemViewModel _nutritionInformationItem;
        /// <summary>
        /// The most recently added extra combo group. ReloadProductGroups uses its position to
        /// decide how many entries to remove.
        /// </summary>
        private GroupingObservableCollection _lastProductsItem;
        private GroupingObservableCollection _addSpecialInstructionsGroup;

        public List<TacosProductGroupObservableCollection> ProductGroups
        {
            get => _productGroups;
            private set
            {
                if (Equals(ProductGroups, value))
                {
                    return;
                }

                _productGroups = value;
                OnPropertyChanged(nameof(ProductGroups));
            }
        }

        /// <summary>
        /// Recomputed on every read by scanning for the first section whose Key equals Header. When
        /// IndexOf returns -1 for it, the inserts that fall back to it go to index 0.
        /// </summary>
        public GroupingObservableCollection HeaderGroup => this.FirstOrDefault(x => x.Key == Header);

        public ProductDetailsHeaderViewModel Header
        {
            get => _header;
            private set
            {
                if (Equals(_header, value))
                {
                    return;
                }

                _header = value;
                // HeaderGroup is derived from Header, so its change is raised as well, ahead of
                // Header's own.
                OnPropertyChanged(nameof(HeaderGroup));
                OnPropertyChanged(nameof(Header));
            }
        }

        /// <summary>
        /// Builds a new list on every read by filtering sections by type, so each read rescans the
        /// whole collection.
        /// </summary>
        public IReadOnlyCollection<ComboGroupObservableCollection> ComboGroups => this.Where(group => group is ComboGroupObservableCollection).Cast<ComboGroupObservableCollection>().ToList();

        public ProductDetailsResetProductHeaderViewModel ResetProductHeader
        {
            get => _resetProductHeader;
            private set
            {
                if (Equals(_resetProductHeader, value))
                {
                    return;
                }

                _resetProductHeader = value;
                OnPropertyChanged(nameof(ResetProductHeader));
            }
        }

        private GroupingObservableCollection LastProductsItem
        {
            get => _lastProductsItem;
            set
            {
                if (Equals(_lastProductsItem, value))
                {
                    return;
                }

                _lastProductsItem = value;
                OnPropertyChanged(nameof(LastProductsItem));
            }
        }

        public ProductDetailsNutritionInformationItemViewModel NutritionInformationItem
        {
            get => _nutritionInformationItem;
            private set
            {
                if (Equals(_nutritionInformationItem, value))
                {
                    return;
                }

                _nutritionInformationItem = value;
                OnPropertyChanged(nameof(NutritionInformationItem));
            }
        }

        private GroupingObservableCollection AddSpecialInstructionsGroup
        {
            get => _addSpecialInstructionsGroup;
            set
            {
                if (Equals(_addSpecialInstructionsGroup, value))
                {
                    return;
                }

                _addSpecialInstructionsGroup = value;
                OnPropertyChanged(nameof(AddSpecialInstructionsGroup));
            }
        }

        /// <summary>
        /// Header is set before adding, so HeaderGroup can find the new section by its key.
        /// </summary>
        internal void AddHeader(ProductDetailsHeaderViewModel header)
        {
            Header = header;

            Add(new GroupingObservableCollection(Header));
        }

        public void AddResetCustomizationItem(ProductDetailsResetProductHeaderViewModel header)
        {
            ResetProductHeader = header;

            Add(new GroupingObservableCollection(ResetProductHeader));
        }

        internal void AddNutritionInformation(ProductDetailsNutritionInformationItemViewModel item)
        {
            NutritionInformationItem = item;

            Add(new GroupingObservableCollection(NutritionInformationItem));
        }

        /// <summary>
        /// Replaces the stored group and inserts it directly after the last entry of the last
        /// product group, or after the header when that is not found. Example: header at 0 and
        /// product entries at 1–4 give index 4, so the section lands at 5. With no groups and the
        /// header at 0 it lands at 1, and with neither it lands at 0.
        /// </summary>
        public void AddSpecialInstructions(AddSpecialInstructionsGroupHeaderViewModel header)
        {
            AddSpecialInstructionsGroup = new GroupingObservableCollection(header);

            // Yields null when there are no groups or the last group has no entries; the -1 check
            // below then handles it.
            var lastProductGroupsItem = ProductGroups?.LastOrDefault()?.LastOrDefault();
            var index = IndexOf(lastProductGroupsItem);

            if (index == -1)
            {
                index = IndexOf(HeaderGroup);
            }

            Insert(index + 1, AddSpecialInstructionsGroup);
        }

        /// <summary>
        /// Removes the current product groups from the flat list. Each new group then has its copy,
        /// remove and add action items set up, gets the index just past the previous group's
        /// entries (or after the header for the first), and is recorded. Each group must be
        /// recorded before the next is positioned, because GetProductGroupInsertionIndex reads the
        /// last recorded group.
        /// </summary>
        public void ReloadProductGroups(IEnumerable<TacosProductGroupObservableCollection> productGroups)
        {
            var firstProductGroupIndex = GetFirstProductGroupIndex();

            if (firstProductGroupIndex >= 0)
            {
                var lastProductsItemIndex = IndexOf(LastProductsItem);
                // When an extra combo group is present, its index is used as the removal count.
                // Example: first product group at 1 and LastProductsItem at 5 give RemoveRange(1,
                // 5), which removes entries 1–5, including that combo group. Otherwise the count
                // is the total of all product groups' entries.
                var count = lastProductsItemIndex > -1
                    ? lastProductsItemIndex
                    : ProductGroups.Sum(group => group.Count);

                RemoveRange(firstProductGroupIndex, count);
                // Cleared after removal; otherwise the insertion index would be computed from the
                // removed groups.
                ProductGroups.Clear();
            }

            foreach (var productGroup in productGroups)
            {
                productGroup.SetupCopyActionItem();
                productGroup.SetupRemoveActionItem();
                productGroup.SetupAddActionItem();
                var productGroupInsertionIndex = GetProductGroupInsertionIndex();
                productGroup.Initialize(productGroupInsertionIndex);
                ProductGroups.Add(productGroup);
            }
        }

        /// <summary>
        /// Records the group as LastProductsItem and inserts it right after the
        /// special-instructions section. Failing that, it goes after the last product group entry,
        /// then after the header, then at 0. Because each new combo group goes directly after
        /// special instructions, a newer one ends up ahead of older ones.
        /// </summary>
        public void AddExtraComboGroup(ComboGroupObservableCollection comboGroup)
        {
            LastProductsItem = comboGroup;

            var addSpecialInstructionsGroupIndex = IndexOf(AddSpecialInstructionsGroup);

            if (addSpecialInstructionsGroupIndex == -1)
            {
                var lastProductGroupsItem = ProductGroups?.LastOrDefault()?.LastOrDefault();
                addSpecialInstructionsGroupIndex = IndexOf(lastProductGroupsItem);
            }

            if (addSpecialInstructionsGroupIndex == -1)
            {
                addSpecialInstructionsGroupIndex = IndexOf(HeaderGroup);
            }

            Insert(addSpecialInstructionsGroupIndex + 1, comboGroup);
        }

        /// <summary>
        /// Returns -1 when there are no product groups, which ReloadProductGroups treats as nothing
        /// to remove.
        /// </summary>
        private int GetFirstProductGroupIndex()
        {
            var firstProductGroup = ProductGroups.FirstOrDefault();
            var startIndex = -1;

            if (firstProductGroup != null)
            {
                startIndex = firstProductGroup.GetStartIndex();
            }

            return startIndex;
        }

        /// <summary>
        /// The next product group starts one past the last group's final entry. Example: a last
        /// group starting at 3 with 4 entries gives 3 + 3 + 1 = 7. With no groups and the header at
        /// 0 it gives 1, and a last group with Count 0 gives its own start index.
        /// </summary>
        private int GetProductGroupInsertionIndex()
        {
            var lastProductGroup = ProductGroups.LastOrDefault();
            var lastProductGroupInsertionIndex = -1;

            if (lastProductGroup != null)
            {
                var startIndex = lastProductGroup.GetStartIndex();
                var lastProductGroupItemIndex = lastProductGroup.Count - 1;

                lastProductGroupInsertionIndex = startIndex + lastProductGroupItemIndex;
            }
            else
            {
                lastProductGroupInsertionIndex = IndexOf(HeaderGroup);
            }

            return lastProductGroupInsertionIndex + 1;
        }

        /// <summary>
        /// Finds the group owning an entry whose Key is the given action item. This overload and
        /// the ones below each return the first matching group, or null.
        /// </summary>
        public TacosProductGroupObservableCollection GetProductGroup(TacosProductGroupActionViewModel actionItem)
        {
            return ProductGroups.FirstOrDefault(productGroup => productGroup.Any(item => item.Key == actionItem));
        }

        public TacosProductGroupObservableCollection GetProductGroup(TacosProductGroupHeaderViewModel groupHeader)
        {
            return ProductGroups.FirstOrDefault(productGroup => productGroup.Header == groupHeader);
        }

        /// <summary>
        /// Matches a modifiers group by its header key; the next overload instead matches a
        /// modifiers group that contains the item.
        /// </summary>
        public TacosProductGroupObservableCollection GetProductGroup(ModifiersGroupHeaderViewModel modifiersGroupHeader)
        {
            return ProductGroups.FirstOrDefault(productGroup =>
                productGroup.ModifiersGroups
                    .Any(modifierGroup => modifierGroup.Key == modifiersGroupHeader));
        }

        public TacosProductGroupObservableCollection GetProductGroup(ModifiersGroupItemViewModel modifiersGroupHeader)
        {
            return ProductGroups.FirstOrDefault(productGroup =>
                productGroup.ModifiersGroups
                    .Any(modifierGroup => modifierGroup.Contains(modifiersGroupHeader)));
        }

        public ComboGroupObservableCollection GetComboGroup(string comboBundleId)
        {
            return ComboGroups.FirstOrDefault(comboGroup => comboGroup.Key.ComboBundleId == comboBundleId);
        }

        /// <summary>
        /// The header must belong to a group in ProductGroups, since the lookup result is used
        /// without a null check.
        /// </summary>
        public void ToggleProductGroupVisibility(TacosProductGroupHeaderViewModel productGroupHeader)
        {
            var productGroup = GetProductGroup(productGroupHeader);
            productGroup.ToggleVisibility();
        }

        public void ToggleModifiersGroupVisibility(ModifiersGroupHeaderViewModel modifiersGroupHeader)
        {
            var productGroup = GetProductGroup(modifiersGroupHeader);
            var modifierGroup = productGroup.GetModifierGroupByHeader(modifiersGroupHeader);
            productGroup.ToggleModifierGroupVisibility(modifierGroup);
        }

        /// <summary>
        /// Runs Validate on every validatable section without stopping at the first failure. The
        /// out value is the flat-list position of the first failing section, or -1 when all pass.
        /// Example: failures at positions 4 and 7 give false with index 4.
        /// </summary>
        public bool Validate(out int firstInvalidModifiersGroupIndex)
        {
            var result = true;
            firstInvalidModifiersGroupIndex = -1;

            foreach (var groupingObservableCollection in this)
            {
                if (groupingObservableCollection is IValidatableGroup validatableGroup && !validatableGroup.Validate())
                {
                    if (result)
                    {
                        firstInvalidModifiersGroupIndex = IndexOf(groupingObservableCollection);
                        result = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// False when there are no product groups; otherwise true if any modifiers group in any
        /// product group has a selection.
        /// </summary>
        public bool IsAnyItemSelected()
        {
            return ProductGroups
                .SelectMany(productGroup => productGroup.ModifiersGroups)
                .Any(modifiersGroup => modifiersGroup.IsAnyItemSelected());
        }

        /// <summary>
        /// Checks only the modifier groups that the item's own product group reports as dependent
        /// on its Id. The item must belong to a recorded group.
        /// </summary>
        public bool IsAnyDependentItemSelected(ModifiersGroupItemViewModel modifierItem)
        {
            return GetProductGroup(modifierItem).GetDependentModifierGroups(modifierItem.Id)
                .Any(x => x.IsAnyItemSelected());
        }

        /// <summary>
        /// Resets each product group in turn; this method itself adds or removes no sections.
        /// </summary>
        public void ResetCustomization()
        {
            foreach (var productGroup in ProductGroups)
            {
                productGroup.ResetCustomization();
            }
        }
    }
}
