using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup
{
    /// <summary>
    /// A modifiers group under its header. All and Items hold every modifier row; the group's own
    /// (shown) rows are all of them while expanded and none while collapsed. Selecting beyond
    /// MaxSelects replaces the earliest selected row.
    /// </summary>
    public class ModifiersGroupObservableCollection : GroupingObservableCollection, IValidatableGroup
    {
        public ModifiersGroupObservableCollection(ModifiersGroupHeaderViewModel key, IEnumerable<ModifiersGroupItemViewModel> items)
            : base(key, items)
        {
            All = items.ToList();
        }

        public new ModifiersGroupHeaderViewModel Key => (ModifiersGroupHeaderViewModel)base.Key;

        public IReadOnlyList<ModifiersGroupItemViewModel> All { get; }

        /// <summary>
        /// Builds a new list on each access.
        /// </summary>
        public new IList<ModifiersGroupItemViewModel> Items => All.ToList();

        public IReadOnlyCollection<ModifiersGroupItemViewModel> GetSelectedItems()
            => All.Where(item => item.IsSelected).ToList();

        public bool IsAnyItemSelected() => All.Any(item => item.IsSelected);

        /// <summary>
        /// The selected row that selecting <paramref name="newItem"/> would deselect, or null when
        /// the group still has room.
        /// </summary>
        public ModifiersGroupItemViewModel GetReplaceableItem(ModifiersGroupItemViewModel newItem)
        {
            var selectedItems = GetSelectedItems();
            if (Key.MaxSelects > 0 && selectedItems.Count >= Key.MaxSelects && !selectedItems.Contains(newItem))
            {
                return selectedItems.First();
            }

            return null;
        }

        public void SelectItem(ModifiersGroupItemViewModel item, Action<ModifiersGroupItemViewModel> deselectedItemHandler)
        {
            var replaceableItem = GetReplaceableItem(item);
            if (replaceableItem != null)
            {
                replaceableItem.IsSelected = false;
                deselectedItemHandler?.Invoke(replaceableItem);
            }

            item.IsSelected = true;
            Validate();
        }

        public void DeselectItem(ModifiersGroupItemViewModel item)
        {
            item.IsSelected = false;
            Validate();
        }

        public void UpdateVisibilityState(GroupVisibility visibility)
        {
            if (Key.Visibility == visibility)
                return;

            Key.Visibility = visibility;
            if (visibility == GroupVisibility.Expanded)
            {
                ReplaceWith(All);
            }
            else
            {
                ReplaceWith(Enumerable.Empty<IViewModel>());
            }
        }

        public void ToggleVisibility()
        {
            UpdateVisibilityState(Key.Visibility == GroupVisibility.Expanded ? GroupVisibility.Collapsed : GroupVisibility.Expanded);
        }

        /// <summary>
        /// Valid when the selected count is at least MinSelects and, with an upper limit, at most
        /// MaxSelects.
        /// </summary>
        public bool Validate()
        {
            var selectedCount = GetSelectedItems().Count;
            Key.IsValid = selectedCount >= Key.MinSelects && (Key.MaxSelects <= 0 || selectedCount <= Key.MaxSelects);
            return Key.IsValid;
        }
    }
}
