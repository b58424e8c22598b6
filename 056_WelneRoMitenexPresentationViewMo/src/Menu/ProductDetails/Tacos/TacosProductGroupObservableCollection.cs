/*
 * Manages one product's section in a grouped list: a header row, optional copy, remove and add
 * action rows, and modifier groups. Inserts and removals go through adapter methods that apply
 * each change locally and then repeat it in a shared context collection, shifted by the header's
 * position there. Create builds the section and its header. The Setup*ActionItem methods must run
 * before Initialize for their rows to appear, and Initialize then appends the rows in a fixed
 * order and pre-selects modifiers. Selecting a modifier inserts the groups that modifier defines;
 * deselecting removes them along with deeper groups reached through selected items. Collapsing the
 * header moves the inner rows into SavedItems, and modifier queries read from there while
 * collapsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.Collections;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Mitenex.Application.Services.Menu;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos
{
    /// <summary>
    /// Local index 0 holds HeaderGroup once initialized. Every other local index i maps to context
    /// index GetStartIndex() + i.
    /// </summary>
    public class TacosProductGroupObservableCollection : ObservableCollection<GroupingObservableCollection>
    {
        private Product _product;
        /// <summary>
        /// Outer list shared with other sections; the rows of this section form a contiguous run in
        /// it, starting at HeaderGroup.
        /// </summary>
        private ObservableCollection<GroupingObservableCollection> _contextCollection;

        private GroupingObservableCollection _headerGroup;
        private TacosProductGroupHeaderViewModel _header;

        private Action<TacosProductGroupActionViewModel> _copyAction;
        private TacosProductGroupActionViewModel _copyActionItem;
        private GroupingObservableCollection _copyActionItemGroup;

        private Action<TacosProductGroupActionViewModel> _addAction;

        private TacosProductGroupActionViewModel _addActionItem;
        private GroupingObservableCollection _addActionItemGroup;

        private Action<TacosProductGroupActionViewModel> _removeAction;

        private TacosProductGroupActionViewModel _removeActionItem;
        private GroupingObservableCollection _removeActionItemGroup;

        /// <summary>
        /// Ids to pre-select: the user's ids when non-empty, otherwise the product defaults. May be
        /// null, and ResetCustomization replaces it with the defaults.
        /// </summary>
        private IReadOnlyCollection<string> _selectedModifierIds;
        /// <summary>
        /// Snapshot of the inner rows taken when collapsing. ToggleVisibility reinserts it on
        /// expand, and GetModifierGroups reads it while collapsed.
        /// </summary>
        public List<GroupingObservableCollection> SavedItems { get; } = new List<GroupingObservableCollection>();

        public TacosProductGroupObservableCollection(
            Product product,
            IEnumerable<string> userSelectedModifierIds,
            ObservableCollection<GroupingObservableCollection> contextCollection,
            bool canBeDuplicated,
            bool canBeRemoved,
            Action<TacosProductGroupActionViewModel> copyAction,
            Action<TacosProductGroupActionViewModel> addAction,
            Action<TacosProductGroupActionViewModel> removeAction)
        {
            Product = product;
            
            // An empty user list counts as no choice. For example, user ids [] with product
            // defaults [a, b] gives [a, b].
            _selectedModifierIds = userSelectedModifierIds != null && userSelectedModifierIds.Any()
                ? userSelectedModifierIds.ToList()
                : product.SelectedModifiersIds?.ToList();

            ContextCollection = contextCollection;
            CanBeDuplicated = canBeDuplicated;
            CanBeRemoved = canBeRemoved;
            CopyAction = copyAction;
            AddAction = addAction;
            RemoveAction = removeAction;
        }

        public Product Product
        {
            get => _product;
            private set
            {
                if (Equals(_product, value))
                {
                    return;
                }

                _product = value;
                OnPropertyChanged(nameof(Product));
            }
        }

        /// <summary>
        /// Gates the add row; InitializeAddItem inserts it only when this is true.
        /// </summary>
        private bool CanBeDuplicated { get; }

        /// <summary>
        /// Gates both the copy and remove rows, and makes ResetCustomization reload groups after
        /// the copy row instead of after the header.
        /// </summary>
        private bool CanBeRemoved { get; }

        private ObservableCollection<GroupingObservableCollection> ContextCollection
        {
            get => _contextCollection;
            set
            {
                if (Equals(ContextCollection, value))
                {
                    return;
                }

                _contextCollection = value;
                OnPropertyChanged(nameof(ContextCollection));
            }
        }

        /// <summary>
        /// Every row except HeaderGroup. ToggleVisibility uses its count as the number of rows to
        /// remove on collapse.
        /// </summary>
        public IReadOnlyCollection<GroupingObservableCollection> InnerItems
        {
            get => this.Except(new[] {HeaderGroup}).ToList();
        }

        /// <summary>
        /// Recomputed on each read, so it reflects the rows present at call time, or SavedItems
        /// when the header is not expanded.
        /// </summary>
        public IReadOnlyCollection<ModifiersGroupObservableCollection> ModifiersGroups
        {
            get => GetModifierGroups();
        }

        public GroupingObservableCollection HeaderGroup
        {
            get => _headerGroup;
            private set
            {
                if (Equals(_headerGroup, value))
                {
                    return;
                }

                _headerGroup = value;
                // InnerItems is derived from HeaderGroup, so bindings to it are notified as well.
                OnPropertyChanged(nameof(InnerItems));
                OnPropertyChanged(nameof(HeaderGroup));
            }
        }

        public TacosProductGroupHeaderViewModel Header
        {
            get => _header;
            private set
            {
                if (Equals(_header, value))
                {
                    return;
                }

                _header = value;
                // GetModifierGroups depends on Header.Visibility, so ModifiersGroups is announced
                // as changed too.
                OnPropertyChanged(nameof(ModifiersGroups));
                OnPropertyChanged(nameof(Header));
            }
        }

        private Action<TacosProductGroupActionViewModel> CopyAction
        {
            get => _copyAction;
            set
            {
                if (Equals(CopyAction, value))
                {
                    return;
                }

                _copyAction = value;
                OnPropertyChanged(nameof(CopyAction));
            }
        }

        private TacosProductGroupActionViewModel CopyActionItem
        {
            get => _copyActionItem;
            set
            {
                if (Equals(_copyActionItem, value))
                {
                    return;
                }

                _copyActionItem = value;
                OnPropertyChanged(nameof(CopyActionItem));
            }
        }

        private GroupingObservableCollection CopyActionItemGroup
        {
            get => _copyActionItemGroup;
            set
            {
                if (Equals(_copyActionItemGroup, value))
                {
                    return;
                }

                _copyActionItemGroup = value;
                OnPropertyChanged(nameof(CopyActionItemGroup));
            }
        }

        private Action<TacosProductGroupActionViewModel> AddAction
        {
            get => _addAction;
            set
            {
                if (Equals(AddAction, value))
                {
                    return;
                }

                _addAction = value;
                OnPropertyChanged(nameof(AddAction));
            }
        }

        private TacosProductGroupActionViewModel AddActionItem
        {
            get => _addActionItem;
            set
            {
                if (Equals(_addActionItem, value))
                {
                    return;
                }

                _addActionItem = value;
                OnPropertyChanged(nameof(AddActionItem));
            }
        }

        private GroupingObservableCollection AddActionItemGroup
        {
            get => _addActionItemGroup;
            set
            {
                if (Equals(_addActionItemGroup, value))
                {
                    return;
                }

                _addActionItemGroup = value;
                OnPropertyChanged(nameof(AddActionItemGroup));
            }
        }

        private Action<TacosProductGroupActionViewModel> RemoveAction
        {
            get => _removeAction;
            set
            {
                if (Equals(RemoveAction, value))
                {
                    return;
                }

                _removeAction = value;
                OnPropertyChanged(nameof(RemoveAction));
            }
        }

        private TacosProductGroupActionViewModel RemoveActionItem
        {
            get => _removeActionItem;
            set
            {
                if (Equals(_removeActionItem, value))
                {
                    return;
                }

                _removeActionItem = value;
                OnPropertyChanged(nameof(RemoveActionItem));
            }
        }

        private GroupingObservableCollection RemoveActionItemGroup
        {
            get => _removeActionItemGroup;
            set
            {
                if (Equals(_removeActionItemGroup, value))
                {
                    return;
                }

                _removeActionItemGroup = value;
                OnPropertyChanged(nameof(RemoveActionItemGroup));
            }
        }

        /// <summary>
        /// Creates the section with its header ready but not yet in any list. Callers still have to
        /// run any Setup*ActionItem methods and then Initialize.
        /// </summary>
        public static TacosProductGroupObservableCollection Create(
            string name,
            Product product,
            IEnumerable<string> userSelectedModifierIds,
            ObservableCollection<GroupingObservableCollection> context,
            bool canBeDuplicated,
            bool canBeRemoved,
            Action<TacosProductGroupActionViewModel> copyAction,
            Action<TacosProductGroupActionViewModel> addAction,
            Action<TacosProductGroupActionViewModel> removeAction)
        {
            var tacosProductGroup = new TacosProductGroupObservableCollection(product, userSelectedModifierIds, context, canBeDuplicated, canBeRemoved,
                copyAction, addAction, removeAction);
            
            // The header is set here but not inserted; Initialize must run before the section shows
            // in the context list.
            tacosProductGroup.SetupHeader(TacosProductGroupHeaderViewModel.Create(name));

            return tacosProductGroup;
        }

        /// <summary>
        /// The order fixes the row layout, because each step appends at the end: header, copy row,
        /// modifier groups, remove row, add row. InitializeHeader has to come first, since the
        /// other inserts offset by the header's context index.
        /// </summary>
        public void Initialize(int? insertionPosition = null)
        {
            InitializeHeader(insertionPosition);
            InitializeCopyItem();
            InitializeModifierGroups();
            InitializeRemoveItem();
            InitializeAddItem();
            ActivateFirstModifierGroup();
        }

        /// <summary>
        /// Stores the header and wraps it in the single-key group that acts as the section's first
        /// row.
        /// </summary>
        internal void SetupHeader(TacosProductGroupHeaderViewModel header)
        {
            Header = header;
            HeaderGroup = new GroupingObservableCollection(Header);
        }

        /// <summary>
        /// Only builds the row; InitializeCopyItem inserts it later.
        /// </summary>
        internal void SetupCopyActionItem()
        {
            CopyActionItem = TacosProductGroupActionFactory.CreateCopyActionItem(
                CopyAction);
            
            CopyActionItemGroup = new GroupingObservableCollection(CopyActionItem);
        }
        
        internal void SetupAddActionItem()
        {
            AddActionItem = TacosProductGroupActionFactory.CreateAddActionItem(
                AddAction);

            AddActionItemGroup = new GroupingObservableCollection(AddActionItem);
        }

        internal void SetupRemoveActionItem()
        {
            RemoveActionItem = TacosProductGroupActionFactory.CreateRemoveActionItem(
                RemoveAction);
            RemoveActionItemGroup = new GroupingObservableCollection(RemoveActionItem);
        }

        /// <summary>
        /// Context index of the header, or -1 if it has not been inserted. The adapter methods add
        /// it to local indexes.
        /// </summary>
        public int GetStartIndex()
        {
            return ContextCollection.IndexOf(HeaderGroup);
        }

        /// <summary>
        /// Collapse saves the inner rows and removes that many rows right after the header, here
        /// and in the context. Expand inserts SavedItems back at the same spot. Example: header at
        /// local 0 with 4 inner rows; collapsing removes local 1..4 and keeps them in SavedItems.
        /// </summary>
        public void ToggleVisibility()
        {
            var visibility = Header.Visibility == GroupVisibility.Expanded 
                ? GroupVisibility.Collapsed 
                : GroupVisibility.Expanded;

            if (Header.Visibility != visibility)
            {
                Header.Visibility = visibility;
                // Captured before the removal so the count matches the rows being taken out.
                var innerItems = InnerItems;
                var index = IndexOf(HeaderGroup) + 1;
                if (Header.Visibility == GroupVisibility.Expanded)
                {
                    InsertRange(index, SavedItems);
                }
                else
                {
                    SaveItems();
                    RemoveRange(index, innerItems.Count);
                }
            }
        }

        /// <summary>
        /// When no position is given and the section is empty, GetCurrentInsertionPosition resolves
        /// to 0, so the header goes to the top of the context.
        /// </summary>
        public void InitializeHeader(int? insertionPosition = null)
        {
            if (HeaderGroup != null)
            {
                var currentInsertionPosition = insertionPosition ?? GetCurrentInsertionPosition();
                InsertInitial(currentInsertionPosition, HeaderGroup);
            }
        }

        /// <summary>
        /// Appears only if SetupCopyActionItem ran and CanBeRemoved is true, and is appended after
        /// whatever rows already exist.
        /// </summary>
        public void InitializeCopyItem()
        {
            if (CopyActionItemGroup != null && CanBeRemoved)
            {
                var insertionPosition = GetCurrentInsertionPosition();
                Insert(insertionPosition, CopyActionItemGroup);
            }
        }

        /// <summary>
        /// Needs SetupRemoveActionItem to have run and CanBeRemoved to be true; appended at the
        /// end.
        /// </summary>
        public void InitializeRemoveItem()
        {
            if (RemoveActionItemGroup != null && CanBeRemoved)
            {
                var insertionPosition = GetCurrentInsertionPosition();
                Insert(insertionPosition, RemoveActionItemGroup);
            }
        }

        /// <summary>
        /// Needs SetupAddActionItem to have run and CanBeDuplicated to be true; appended at the
        /// end.
        /// </summary>
        public void InitializeAddItem()
        {
            if (AddActionItemGroup != null && CanBeDuplicated)
            {
                var insertionPosition = GetCurrentInsertionPosition();
                Insert(insertionPosition, AddActionItemGroup);
            }
        }

        /// <summary>
        /// Rebuilds the top-level groups at the end of the section, then selects the stored ids
        /// within them. Selecting an item recursively adds and pre-selects its dependent groups.
        /// </summary>
        public void InitializeModifierGroups()
        {
            var allModifierGroupsItems = ReloadModifierGroups()
                .SelectMany(group => group.Items);

            PreSelectModifiers(allModifierGroupsItems, _selectedModifierIds);
        }

        /// <summary>
        /// Replaces every modifier group with fresh top-level ones, marked by an empty parent id.
        /// They go after insertAfterElement, or at the end when that is null or not found, and the
        /// first one becomes active.
        /// </summary>
        private IReadOnlyCollection<ModifiersGroupObservableCollection> ReloadModifierGroups(GroupingObservableCollection insertAfterElement = null)
        {
            RemoveAllModifierGroups();
            var newModifierGroups = BuildModifierGroups(string.Empty, Product.ModifierGroups);
            AddModifierGroups(newModifierGroups, insertAfterElement);
            ActivateFirstModifierGroup();

            return newModifierGroups;
        }
        
        /// <summary>
        /// Inserts the groups as one block, directly after afterElement when it is present,
        /// otherwise at the end.
        /// </summary>
        public void AddModifierGroups(
            IEnumerable<ModifiersGroupObservableCollection> children,
            GroupingObservableCollection afterElement = null)
        {
            var insertIndex = GetModifierGroupInsertionPosition(afterElement);
            InsertRange(insertIndex, children);
        }

        private IReadOnlyCollection<ModifiersGroupObservableCollection> GetModifierGroups()
        {
            // While collapsed the rows live only in SavedItems, so lookups read from there instead
            // of the live list.
            var items = Header.Visibility != GroupVisibility.Expanded
                ? SavedItems as IList<GroupingObservableCollection>
                : base.Items;
            
            return items
                .Where(group => group as ModifiersGroupObservableCollection != null)
                .Cast<ModifiersGroupObservableCollection>()
                .ToList();
        }

        /// <summary>
        /// Builds the child groups defined by the product modifier with this id and inserts them
        /// directly after the group holding the matching item. Returns the added groups, or an
        /// empty list when no item has that id.
        /// </summary>
        public IReadOnlyCollection<ModifiersGroupObservableCollection> AddDependentModifierGroups(string parentModifierId)
        {
            var addedModifierGroups = new List<ModifiersGroupObservableCollection>();

            var modifierItem = GetModifierItemById(parentModifierId);
            if (modifierItem != null)
            {
                // An item's ParentId is the id of its group, not of a modifier.
                var parentModifierGroup = GetModifierGroupById(modifierItem.ParentId);
                var parentModifier = Product.GetModifierById(parentModifierId);

                // The parent modifier id becomes the header ParentId of each new group, and
                // GetModifierGroupByParentId later relies on that.
                var newModifierGroups = BuildModifierGroups(
                    parentModifierId,
                    parentModifier.ModifierGroups);

                AddModifierGroups(newModifierGroups, parentModifierGroup);

                addedModifierGroups.AddRange(newModifierGroups);
            }

            return addedModifierGroups;
        }

        /// <summary>
        /// Assumes the modifier groups form one contiguous run. It removes that many rows starting
        /// at the first one.
        /// </summary>
        public void RemoveAllModifierGroups()
        {
            var firstModifierGroup = ModifiersGroups.FirstOrDefault();
            if (firstModifierGroup != null)
            {
                var startIndex = IndexOf(firstModifierGroup);
                RemoveRange(startIndex, ModifiersGroups.Count);
            }
        }

        /// <summary>
        /// Removes the whole dependent set as one range from its first member, so it relies on
        /// those groups being adjacent. When there are no dependents, IndexOf(null) is -1 and
        /// nothing is removed.
        /// </summary>
        public void RemoveDependentModifierGroups(string parentId)
        {
            var dependentItems = GetDependentModifierGroups(parentId);
            var firstElement = dependentItems.FirstOrDefault();
            var index = IndexOf(firstElement);
            
            if (index > -1)
            {
                RemoveRange(index, dependentItems.Count);
            }
        }

        /// <summary>
        /// Returns the index just past the last row, so callers append. Example: with header and
        /// copy row present, the last index is 1 and the result is 2. On an empty section both
        /// lookups give -1, so the result is 0.
        /// </summary>
        private int GetCurrentInsertionPosition()
        {
            var lastIndex = this.LastOrDefault();
            var index = IndexOf(lastIndex);
            if (index < 0)
            {
                var headerGroup = Items.FirstOrDefault(x => x.Key == Header);
                index = IndexOf(headerGroup);
            }

            return index + 1;
        }

        /// <summary>
        /// Example: afterElement at local 3 gives 4. A null or absent afterElement falls back to
        /// appending.
        /// </summary>
        private int GetModifierGroupInsertionPosition(GroupingObservableCollection afterElement = null)
        {
            var index = -1;
            if (afterElement != null)
            {
                index = IndexOf(afterElement);
                if (index >= 0)
                {
                    index += 1;
                }
            }

            if (index < 0)
            {
                index = GetCurrentInsertionPosition();
            }

            return index;
        }

        private void ActivateFirstModifierGroup()
        {
            var firstModifierGroup = ModifiersGroups.FirstOrDefault();

            if (firstModifierGroup != null)
            {
                ActivateModifierGroup(firstModifierGroup);
            }
        }

        /// <summary>
        /// Marks exactly the given group active and all others inactive. A group not in the list
        /// leaves none active.
        /// </summary>
        public void ActivateModifierGroup(ModifiersGroupObservableCollection currentModifiersGroup)
        {
            foreach (var modifiersGroup in ModifiersGroups)
            {
                modifiersGroup.Key.IsActive = modifiersGroup == currentModifiersGroup;
            }
        }

        /// <summary>
        /// Each group gets a fresh GUID id, so a rebuild never reuses the previous ids. Unavailable
        /// modifiers are dropped, and a group with no available modifiers is skipped entirely.
        /// </summary>
        private static ObservableCollection<ModifiersGroupObservableCollection> BuildModifierGroups(
            string parentId,
            IList<WelneRo.Framework.Core.Services.Menu.ModifiersGroup> modifiersGroups)
        {
            var modifierGroups = new ObservableCollection<ModifiersGroupObservableCollection>();
            
            foreach (var modifiersGroup in modifiersGroups)
            {
                var modifiersGroupId = Guid.NewGuid().ToString();
                var modifierItems = modifiersGroup
                    .Modifiers
                    .Where(modifier => modifier.Availability.IsAvailable)
                    .Select(modifier =>
                    {
                        // Guacamole modifiers get their own item view model type; all others use
                        // the plain one.
                        return modifier.IsGuacamole() 
                            ? ModifiersGroupGuacamoleItemViewModel.Create(modifier, modifiersGroupId)
                            : ModifiersGroupItemViewModel.Create(modifier, modifiersGroupId);
                    });

                if (modifierItems.Any())
                {
                    var modifierGroupHeader = ModifiersGroupHeaderViewModel.Create(modifiersGroupId, modifiersGroup, parentId);

                    modifierGroups.Add(new ModifiersGroupObservableCollection(modifierGroupHeader, modifierItems));
                }
            }

            return modifierGroups;
        }

        /// <summary>
        /// Selects each item whose id is in the list, passing the same list down so dependent
        /// groups added on the way are pre-selected from it. A null or empty list selects nothing.
        /// </summary>
        public void PreSelectModifiers(
            IEnumerable<ModifiersGroupItemViewModel> modifierItems,
            IEnumerable<string> selectedModifierIds)
        {
            var modifierIdsList = selectedModifierIds?.ToList();
            if (modifierIdsList != null && modifierIdsList.Count() > 0)
            {
                // Materialized before the loop, whose selections insert and remove groups in this
                // collection.
                var sortedSelectedModifiers = modifierItems.Where(item => modifierIdsList.Contains(item.Id)).ToList();

                foreach (var modifierItem in sortedSelectedModifiers)
                {
                    ApplyModifierSelection(modifierItem, selectedModifierIds);
                }
            }
        }

        /// <summary>
        /// Selects the item, adds the groups it defines, and pre-selects within them. When no ids
        /// are given it falls back to _selectedModifierIds. Example: with ids {A, B}, where B sits
        /// in a group defined by A, selecting A adds A's groups and then selects B there.
        /// </summary>
        public void ApplyModifierSelection(
            ModifiersGroupItemViewModel item,
            IEnumerable<string> selectedModifierIds = null)
        {
            SelectModifier(item);

            var dependentItems = AddDependentModifierGroups(item.Id)
                .SelectMany(group => group.Items);

            var modifierIdsToSelect = selectedModifierIds ?? _selectedModifierIds;
            PreSelectModifiers(dependentItems, modifierIdsToSelect);
        }

        /// <summary>
        /// With checkDefault, returns an empty list when every selected modifier is among the
        /// product defaults, so a default-only choice reads as no customization. Example: defaults
        /// {X, Y} with selection {X} gives empty; selection {X, Z} returns both.
        /// </summary>
        public IReadOnlyCollection<ModifiersGroupItemViewModel> GetSelectedModifiers(bool checkDefault = false)
        {
            var modifiers = ModifiersGroups
                .SelectMany(modifierGroup => modifierGroup.GetSelectedItems())
                .ToList();

            if (checkDefault && modifiers.All(modifier => Product.SelectedModifiersIds.Contains(modifier.Id)))
            {
                modifiers = new List<ModifiersGroupItemViewModel>();
            }

            return modifiers;
        }

        public ModifiersGroupItemViewModel GetModifierItemById(string modifierId)
        {
            return ModifiersGroups
                .SelectMany(items => items.Items)
                .FirstOrDefault(modifier => string.Equals(modifier.Id, modifierId));
        }

        public ModifiersGroupObservableCollection GetModifierGroupById(string modifierGroupId)
        {
            return ModifiersGroups
                .Where(modifiersGroup => string.Equals(modifiersGroup.Key.Id, modifierGroupId))
                .FirstOrDefault();
        }

        /// <summary>
        /// Matches against the group's All collection rather than Items, unlike
        /// GetModifierItemById.
        /// </summary>
        public ModifiersGroupObservableCollection FindModifierGroup(string modifierId)
        {
            return ModifiersGroups.FirstOrDefault(modifiersGroup =>
            {
                return modifiersGroup.All.Any(item => item.Id == modifierId);
            });
        }

        public ModifiersGroupObservableCollection GetModifierGroupByHeader(
            ModifiersGroupHeaderViewModel modifiersGroupHeader)
        {
            return ModifiersGroups
                .Where(x => x.Key == modifiersGroupHeader)
                .FirstOrDefault();
        }

        /// <summary>
        /// Expands a collapsed target group and selects that group's own item with the same id,
        /// which may be a different instance from the one passed in. The callback removes
        /// dependents of any item the group deselects as a result.
        /// </summary>
        public void SelectModifier(ModifiersGroupItemViewModel item)
        {
            var modifierGroup = GetModifierGroupById(item.ParentId);

            if (modifierGroup != null)
            {
                if (modifierGroup.Key.Visibility == GroupVisibility.Collapsed)
                {
                    modifierGroup.UpdateVisibilityState(GroupVisibility.Expanded);
                }

                var modifierToSelect = modifierGroup.Items.FirstOrDefault(modifier => modifier.Id == item.Id);
                modifierGroup.SelectItem(modifierToSelect, HandleModifierDeselection);
            }
        }

        public void HandleModifierDeselection(ModifiersGroupItemViewModel item)
        {
            RemoveDependentModifierGroups(item.Id);
        }

        /// <summary>
        /// Drops the item's dependent groups, then expands and activates its group before
        /// deselecting. A null group lookup is not handled here.
        /// </summary>
        public void DeselectModifier(ModifiersGroupItemViewModel item)
        {
            RemoveDependentModifierGroups(item.Id);

            var modifierGroup = GetModifierGroupById(item.ParentId);
            modifierGroup.UpdateVisibilityState(GroupVisibility.Expanded);
            ActivateModifierGroup(modifierGroup);
            modifierGroup.DeselectItem(item);
        }

        /// <summary>
        /// Collects groups whose parent is this id. It then adds groups owned by items selected in
        /// those children, and recurses through items selected in that second level. Union removes
        /// duplicates and keeps direct children first.
        /// </summary>
        public IReadOnlyCollection<ModifiersGroupObservableCollection> GetDependentModifierGroups(string parentId)
        {
            var directChildren = GetModifierGroupByParentId(parentId);
            var dependentGroups = directChildren
                .SelectMany(group => GetChildrenForSelectedItems(group));
            var inderectDependencies = dependentGroups
                .SelectMany(x => x.GetSelectedItems())
                .SelectMany(item => GetDependentModifierGroups(item.Id));

            return directChildren.Union(dependentGroups).Union(inderectDependencies).ToList();
        }

        private IReadOnlyCollection<ModifiersGroupObservableCollection> GetChildrenForSelectedItems(ModifiersGroupObservableCollection group)
        {
            return group.GetSelectedItems()
                .SelectMany(x => GetModifierGroupByParentId(x.Id))
                .ToList();
        }

        private IReadOnlyCollection<ModifiersGroupObservableCollection> GetModifierGroupByParentId(string parentId)
        {
            return ModifiersGroups
                .Where(modifierGroup => modifierGroup.Key.ParentId == parentId)
                .ToList();
        }

        /// <summary>
        /// Toggling a group also makes it the only active one.
        /// </summary>
        public void ToggleModifierGroupVisibility(ModifiersGroupObservableCollection currentModifierGroup)
        {
            currentModifierGroup.ToggleVisibility();
            ActivateModifierGroup(currentModifierGroup);
        }

        public ModifiersGroupItemViewModel GetReplaceableModifier(ModifiersGroupItemViewModel newModifier)
        {
            var modifierGroup = GetModifierGroupById(newModifier.ParentId);
            return modifierGroup.GetReplaceableItem(newModifier);
        }

        /// <summary>
        /// Rebuilds the groups after the copy row (or after the header when CanBeRemoved is false)
        /// and re-selects the product defaults. Any user choice is discarded from
        /// _selectedModifierIds for later selections as well.
        /// </summary>
        public void ResetCustomization()
        {
            var startGroup = CanBeRemoved ? CopyActionItemGroup : HeaderGroup;
            ReloadModifierGroups(startGroup);
            var allModifierGroupsItems = ModifiersGroups.SelectMany(group => group.All).ToList();

            _selectedModifierIds = Product.SelectedModifiersIds?.ToList();

            PreSelectModifiers(allModifierGroupsItems, _selectedModifierIds);
        }

        /// <summary>
        /// Calories start from the product's value; cost and calories of each selected modifier are
        /// added, with nulls counted as zero. The cost is only the modifiers' sum. Example: product
        /// 300 kcal plus modifiers (1.5, 50) and (null, 20) gives (1.5, 370).
        /// </summary>
        public (double Cost, double Calories) CalculateCostCalories()
        {
            var calories = 0d;
            var price = 0d;

            if (Product.Calories.HasValue)
            {
                calories += Product.Calories.Value;
            }

            var modifierValues = GetSelectedModifiers().Select(item => (item.Cost, item.Calories));
            foreach (var modifierValue in modifierValues)
            {
                var cc = GetCostCaloriesValues(modifierValue.Cost, modifierValue.Calories);
                calories += cc.Calories;
                price += cc.Cost;
            }

            return (price, calories);
        }
        private (double Cost, double Calories) GetCostCaloriesValues(double? price, double? calories)
        {
            double costValue = 0;
            double caloriesValue = 0;

            if (price.HasValue)
            {
                costValue = price.Value;
            }

            if (calories.HasValue)
            {
                caloriesValue = calories.Value;
            }

            return (costValue, caloriesValue);
        }

        #region Observable Adapter
        /// <summary>
        /// Adds the row locally by appending and puts it at the given context index. It is used for
        /// the header, so the local position is the end rather than index.
        /// </summary>
        public void InsertInitial(int index, GroupingObservableCollection item)
        {
            Add(item);
            ContextCollection.Insert(index, item);
        }

        /// <summary>
        /// The context position is derived after the local insert, while the header's context index
        /// is still unchanged. Example: header at context 5, local index 2 lands at context 7.
        /// </summary>
        public new void Insert(int index, GroupingObservableCollection item)
        {
            base.Insert(index, item);

            var startIndex = GetStartIndex();
            ContextCollection.Insert(startIndex + index, item);
        }

        /// <summary>
        /// Same offset rule as Insert, applied to a block of rows.
        /// </summary>
        public void InsertRange(int index, IEnumerable<GroupingObservableCollection> items)
        {
            base.InsertRange(index, items);
            var startIndex = GetStartIndex();
            ContextCollection.InsertRange(startIndex + index, items);
        }

        /// <summary>
        /// Removes locally first, then the same span in the context. The range must not include the
        /// header, or GetStartIndex returns -1 and the context removal shifts.
        /// </summary>
        public void RemoveRange(int index, int count)
        {
            base.RemoveRange(index, count);

            var startIndex = GetStartIndex();
            ContextCollection.RemoveRange(startIndex + index, count);
        }

        /// <summary>
        /// Replaces the snapshot rather than appending, so repeated collapses do not accumulate
        /// rows.
        /// </summary>
        private void SaveItems()
        {
            SavedItems.Clear();
            SavedItems.AddRange(InnerItems);
        }
        #endregion
    }
}
