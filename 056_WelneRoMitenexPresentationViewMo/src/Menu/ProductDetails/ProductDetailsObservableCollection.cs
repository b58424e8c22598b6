/*
 * Holds the ordered sections of a product details screen as groups keyed by header view models:
 * product header, reset-product header, nutrition information, special instructions, modifiers
 * groups and combo groups. The Add methods append the single-instance sections and keep their keys
 * in fields, and later inserts use those keys as anchors. Special instructions, combo and child
 * modifiers groups are placed after the last modifiers group or after the header group, so
 * AddHeader should run before them. Selecting and deselecting modifier items goes through the
 * parent group found by ParentId. Deselecting removes the dependent child groups, which are found
 * recursively through selected items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.Collections;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.NutritionInformation;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails
{
    public class ProductDetailsObservableCollection : ObservableCollection<GroupingObservableCollection>
    {
        #region Private Members

        /// <summary>
        /// Key of the header group; HeaderGroup finds its group by comparing group keys with this
        /// value.
        /// </summary>
        private ProductDetailsHeaderViewModel _header;
        private ProductDetailsResetProductHeaderViewModel _resetProductHeader;
        private ProductDetailsNutritionInformationItemViewModel _nutritionInformationItem;
        /// <summary>
        /// Kept so AddComboGroup can place combo groups right after the special instructions group.
        /// </summary>
        private GroupingObservableCollection _addSpecialInstructionsGroup;

        #endregion

        #region Constructors

        public ProductDetailsObservableCollection()
        {
        }

        public ProductDetailsObservableCollection(IEnumerable<GroupingObservableCollection> items)
            : base(items)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Filters Items by runtime type and copies the result into a new list on every access, so
        /// callers get a snapshot that later inserts or removals do not change.
        /// </summary>
        public IReadOnlyCollection<ModifiersGroupObservableCollection> ModifiersGroups
            => Items.Where(group => group is ModifiersGroupObservableCollection).Cast<ModifiersGroupObservableCollection>().ToList();

        public IReadOnlyCollection<ComboGroupObservableCollection> ComboGroups
            => Items.Where(group => group is ComboGroupObservableCollection).Cast<ComboGroupObservableCollection>().ToList();

        /// <summary>
        /// Returns null when no group's key equals Header, for example before AddHeader has run.
        /// </summary>
        public GroupingObservableCollection HeaderGroup => Items.FirstOrDefault(x => x.Key == Header);

        public ProductDetailsHeaderViewModel Header 
        {
            get => _header;
            private set
            {
                // Assigning an equal value raises no notifications.
                if (Equals(_header, value))
                    return;

                _header = value;
                // HeaderGroup is derived from Header, so bindings to it are notified as well.
                OnPropertyChanged(nameof(HeaderGroup));
                OnPropertyChanged(nameof(Header));
            }
        }

        public ProductDetailsResetProductHeaderViewModel ResetProductHeader
        {
            get => _resetProductHeader;
            private set
            {
                if (Equals(_resetProductHeader, value))
                    return;

                _resetProductHeader = value;
                OnPropertyChanged(nameof(ResetProductHeader));
            }
        }

        public ProductDetailsNutritionInformationItemViewModel NutritionInformationItem
        {
            get => _nutritionInformationItem;
            private set
            {
                if (Equals(_nutritionInformationItem, value))
                    return;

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
                    return;

                _addSpecialInstructionsGroup = value;
                OnPropertyChanged(nameof(AddSpecialInstructionsGroup));
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Appends at the current end, so calling order decides where these single sections appear.
        /// </summary>
        internal void AddHeader(ProductDetailsHeaderViewModel header)
        {
            Header = header;
            Add(new GroupingObservableCollection(Header));
        }

        internal void AddResetProduct(ProductDetailsResetProductHeaderViewModel header)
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
        /// The group goes right after the last modifiers group. With no modifiers groups it goes
        /// right after the header group. If neither is found, IndexOf gives -1 and the insert
        /// position becomes 0.
        /// </summary>
        internal void AddSpecialInstructions(AddSpecialInstructionsGroupHeaderViewModel header)
        {
            AddSpecialInstructionsGroup = new GroupingObservableCollection(header);
            var lastModifierGroup = ModifiersGroups.LastOrDefault();
            var lastModifierGroupIndex = IndexOf(lastModifierGroup);
            if (lastModifierGroupIndex == -1)
            {
                lastModifierGroupIndex = IndexOf(HeaderGroup);
            }
            Insert(lastModifierGroupIndex + 1, AddSpecialInstructionsGroup);
        }

        /// <summary>
        /// Removes a run that starts at the first modifiers group and is as long as the modifiers
        /// group count. This relies on all modifiers groups sitting next to each other.
        /// </summary>
        public void RemoveAllModifiersGroups()
        {
            var lastModifiersGroup = ModifiersGroups.FirstOrDefault();
            if (lastModifiersGroup != null)
            {
                var lastModifiersGroupIndex = IndexOf(lastModifiersGroup);
                RemoveRange(lastModifiersGroupIndex, ModifiersGroups.Count);
            }
        }

        /// <summary>
        /// Removes the whole dependency tree of the modifier as one contiguous range. It starts at
        /// the index of the first collected group, so the descendants must be adjacent and the
        /// first one must come earliest. Nothing is removed when there are no children.
        /// </summary>
        public void RemoveChildModifiersGroupsByModifierId(string modifierId)
        {
            var modifierGroupChildren = GetAllDependencyChildrenForParent(modifierId);
            var beginRange = modifierGroupChildren.FirstOrDefault();
            var beginIndex = IndexOf(beginRange);
            if (beginIndex > -1)
            {
                RemoveRange(beginIndex, modifierGroupChildren.Count);
            }
        }

        public ModifiersGroupObservableCollection GetModifiersGroupById(string modifierGroupId)
        {
            return ModifiersGroups.Where(modifiersGroup => modifiersGroup.Key.Id == modifierGroupId).FirstOrDefault();
        }

        public ModifiersGroupObservableCollection GetModifiersGroupByHeader(ModifiersGroupHeaderViewModel modifiersGroupHeader)
        {
            return ModifiersGroups.Where(x => x.Key == modifiersGroupHeader).FirstOrDefault();
        }

        /// <summary>
        /// The condition calls Validate on every validatable group before checking result, so each
        /// group is validated even after a failure. Only the first failing index is kept. Example:
        /// groups at 3 and 5 fail, so the out value is 3 and the result is false. If every group
        /// passes, the result is true and the out value stays -1.
        /// </summary>
        public bool Validate(out int firstInvalidModifiersGroupIndex)
        {
            var result = true;
            firstInvalidModifiersGroupIndex = -1;

            foreach (var modifiersGroup in Items)
            {
                if (modifiersGroup is IValidatableGroup group && !group.Validate() && result)
                {
                    firstInvalidModifiersGroupIndex = IndexOf(modifiersGroup);
                    result = false;
                }
            }

            return result;
        }

        public bool IsAnyItemSelected()
            => ModifiersGroups.Any(modifiersGroup => modifiersGroup.IsAnyItemSelected());

        /// <summary>
        /// Returns true only when a default size exists and a size other than the default is
        /// selected. With no default size or no selection it returns false. Header must already be
        /// set.
        /// </summary>
        public bool IsSizeChanged()
        {
            if (!Header.ProductSizes.Any(size => size.IsDefault))
                return false;

            var selectedSize = Header.SelectedProductSize;

            if (selectedSize == null)
                return false;

            return selectedSize.IsDefault == false;
        }

        public bool IsAnyDependentItemSelected(ModifiersGroupItemViewModel dependentItem)
            => GetAllDependencyChildrenForParent(dependentItem.Id).Any(x => x.IsAnyItemSelected());

        public IReadOnlyCollection<ModifiersGroupItemViewModel> GetSelectedModifiersGroupsItems()
            => ModifiersGroups.SelectMany(x => x.GetSelectedItems()).ToList();

        public ModifiersGroupItemViewModel GetModifierItemById(string modifierId)
            => ModifiersGroups.SelectMany(items => items.Items)
                .FirstOrDefault(modifier => modifier.Id == modifierId);

        /// <summary>
        /// Passes DeselectItem_Handle as a callback, so the group can have the child groups of any
        /// item it drops removed. An item whose ParentId matches no group causes a call on null.
        /// </summary>
        public void SelectItem(ModifiersGroupItemViewModel item)
            => GetModifiersGroupById(item.ParentId).SelectItem(item, DeselectItem_Handle);

        public void DeselectItem_Handle(ModifiersGroupItemViewModel item)
            => RemoveChildModifiersGroupsByModifierId(item.Id);

        /// <summary>
        /// Child groups are removed first, while the item is still selected in its parent. The
        /// parent group is then expanded and made the only active group, and the item is deselected
        /// last.
        /// </summary>
        public void DeselectItem(ModifiersGroupItemViewModel item)
        {
            RemoveChildModifiersGroupsByModifierId(item.Id);

            var selectedModifierItem = GetModifiersGroupById(item.ParentId);
            selectedModifierItem.UpdateVisibilityState(GroupVisibility.Expanded);
            ActivateModifiersGroup(selectedModifierItem);

            selectedModifierItem.DeselectItem(item);
        }

        /// <summary>
        /// Inserts the children right after the last modifiers group, or after the header group
        /// when there are none.
        /// </summary>
        public void AddChildModifiersGroups(IEnumerable<ModifiersGroupObservableCollection> children)
        {
            var modifiersGroup = ModifiersGroups.LastOrDefault();
            var index = IndexOf(modifiersGroup);
            if (index < 0)
            {
                var tempGroup = Items.FirstOrDefault(x => x.Key == Header);
                index = IndexOf(tempGroup);
            }

            InsertRange(index + 1, children);
        }

        /// <summary>
        /// Falls back to the header group's position when the parent is not in the collection.
        /// </summary>
        public void AddChildModifiersGroupsAfterParent(IEnumerable<ModifiersGroupObservableCollection> children, ModifiersGroupObservableCollection parent)
        {
            var index = IndexOf(parent);
            if (index < 0)
            {
                var tempGroup = Items.FirstOrDefault(x => x.Key == Header);
                index = IndexOf(tempGroup);
            }

            InsertRange(index + 1, children);
        }

        public ModifiersGroupItemViewModel GetReplaceableModifier(ModifiersGroupItemViewModel newModifier)
            => GetModifiersGroupById(newModifier.ParentId).GetReplaceableItem(newModifier);

        /// <summary>
        /// Sets IsActive to true only on the matching group and to false on every other modifiers
        /// group. Passing null deactivates them all.
        /// </summary>
        public void ActivateModifiersGroup(ModifiersGroupObservableCollection currentModifiersGroup)
        {
            foreach (var item in ModifiersGroups)
            {
                item.Key.IsActive = item == currentModifiersGroup;
            }
        }

        public void ToggleVisibilityModifiersGroup(ModifiersGroupObservableCollection currentModifiersGroup)
        {
            currentModifiersGroup.ToggleVisibility();
            ActivateModifiersGroup(currentModifiersGroup);
        }

        /// <summary>
        /// Collects, in this order: groups whose ParentId is the given id, then groups hanging off
        /// items selected inside those, then the full trees of items selected in that second level,
        /// found by recursion. Example: modifier A owns G1, selected item B in G1 owns G2, and
        /// selected C in G2 owns G3, giving G1, G2, G3. Union drops duplicates.
        /// </summary>
        private IReadOnlyCollection<ModifiersGroupObservableCollection> GetAllDependencyChildrenForParent(string parentId)
        {
            var children = GetModifierGroupChildrenByParentId(parentId);
            var childrenAdditionalModifiers = children.SelectMany(group => GetChildrenForSelectedItems(group));
            var nestedChildren = childrenAdditionalModifiers.SelectMany(x => x.GetSelectedItems())
                .SelectMany(item => GetAllDependencyChildrenForParent(item.Id));
            return children.Union(childrenAdditionalModifiers).Union(nestedChildren).ToList();
        }

        /// <summary>
        /// Maps each selected item of the group to the groups whose ParentId is that item's Id.
        /// </summary>
        private IReadOnlyCollection<ModifiersGroupObservableCollection> GetChildrenForSelectedItems(ModifiersGroupObservableCollection group)
        {
            return group.GetSelectedItems().SelectMany(x => GetModifierGroupChildrenByParentId(x.Id)).ToList();
        }

        private IReadOnlyCollection<ModifiersGroupObservableCollection> GetModifierGroupChildrenByParentId(string parentId)
        {
            return ModifiersGroups.Where(modifierGroup => modifierGroup.Key.ParentId == parentId).ToList();
        }

        /// <summary>
        /// Placement order: after special instructions if present, otherwise after the last
        /// modifiers group, otherwise after the header group. If none is found, the insert goes to
        /// position 0.
        /// </summary>
        public void AddComboGroup(ComboGroupObservableCollection comboGroup)
        {
            var index = IndexOf(AddSpecialInstructionsGroup);
            if (index == -1)
            {
                var lastModifierGroup = ModifiersGroups.LastOrDefault();
                index = IndexOf(lastModifierGroup);
                if (index == -1)
                {
                    index = IndexOf(HeaderGroup);
                }
            }

            Insert(index + 1, comboGroup);
        }

        public ComboGroupObservableCollection GetComboGroupByComboId(string comboId)
        {
            // Matches the first combo group whose ComboBundleId contains the given id, not only an
            // exact key match.
            return ComboGroups.FirstOrDefault(comboGroup => comboGroup.Key.ComboBundleId.Contains(comboId));
        }
        #endregion
    }
}
