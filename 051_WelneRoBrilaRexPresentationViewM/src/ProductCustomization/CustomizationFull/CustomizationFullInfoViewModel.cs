/*
 * Keeps the grouped list of product modifiers shown for customization in step with a stream of
 * customization info, along with the list of group headers and the current group selection. Init
 * subscribes to the stream. Each non-null value builds or updates the groups, and a null value
 * clears everything. The included group is held in IncludedModifiers and edited in place, sorted
 * by tag and then name. The other groups are created once and then refreshed item by item in
 * order. Selecting a group through the command clears the other groups' selection and raises
 * GroupSelectionInteraction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DynamicData;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Presentation.Shared;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationFull
{
    public class CustomizationFullInfoViewModel : ViewModel
    {
        /// <summary>
        /// Handed to every item view model this class creates, so each item reports customization
        /// through the same action.
        /// </summary>
        private readonly WeakAction<ItemCustomizationParameters> _customizeAction;

        /// <summary>
        /// Holds every group shown, with the included group first once InitializeIfNeeded has run;
        /// ModifierGroups gets their keys in the same order.
        /// </summary>
        public ObservableCollection<IGrouping<ProductCustomizationGroupViewModel, ProductCustomizationItemViewModel>>
            Modifiers { get; } =
            new ObservableCollection<IGrouping<ProductCustomizationGroupViewModel, ProductCustomizationItemViewModel>>();

        public ObservableCollection<ProductCustomizationGroupViewModel> ModifierGroups { get; } =
            new ObservableCollection<ProductCustomizationGroupViewModel>();

        /// <summary>
        /// Raised with the newly selected group after SelectIngredientGroup changes the selection.
        /// </summary>
        public Interaction<ProductCustomizationGroupViewModel> GroupSelectionInteraction { get; } =
            new Interaction<ProductCustomizationGroupViewModel>();

        public CustomizationFullInfoViewModel(Action<ItemCustomizationParameters> customizeAction)
        {
            _customizeAction = new WeakAction<ItemCustomizationParameters>(customizeAction);
        }

        private GroupingObservableCollection<ProductCustomizationGroupViewModel,
                ProductCustomizationItemViewModel>
            _includedModifiers;

        /// <summary>
        /// Null until the first non-null info arrives, and null again after a null info;
        /// InitializeIfNeeded takes null as the cue to build the included group.
        /// </summary>
        private GroupingObservableCollection<ProductCustomizationGroupViewModel, ProductCustomizationItemViewModel>
            IncludedModifiers
        {
            get => _includedModifiers;
            set
            {
                // Assigning the same instance again skips both notifications.
                if (Equals(IncludedModifiers, value))
                {
                    return;
                }

                _includedModifiers = value;
                // AvailableModifiers is computed from this property, so both are reported as
                // changed.
                RaisePropertyChanged(nameof(AvailableModifiers));
                RaisePropertyChanged(nameof(IncludedModifiers));
            }
        }

        /// <summary>
        /// Every grouping in Modifiers except the included one, recomputed on each read; while
        /// IncludedModifiers is null, nothing is excluded.
        /// </summary>
        private IEnumerable<IGrouping<ProductCustomizationGroupViewModel, ProductCustomizationItemViewModel>>
            AvailableModifiers =>
            Modifiers.Except(new[] { IncludedModifiers });

        public Command<ProductCustomizationGroupViewModel> ModifierGroupSelectedCommand =>
            CommandProvider.Get<ProductCustomizationGroupViewModel>(SelectIngredientGroup);

        /// <summary>
        /// Nothing is shown until this is called; the subscription is passed to TrackBy with
        /// lifecycleDisposable, and each value pushed by product goes to OnCustomizationChanged.
        /// </summary>
        public void Init(IObservable<CurrentProductCustomizationInfo> product, ICollection<IDisposable> lifecycleDisposable)
        {
            product
                .Subscribe(OnCustomizationChanged)
                .TrackBy(lifecycleDisposable);
        }

        private void OnCustomizationChanged(CurrentProductCustomizationInfo info)
        {
            if (info == null)
            {
                Modifiers.Clear();
                ModifierGroups.Clear();
                // Resetting to null makes the next non-null info build a fresh included group.
                IncludedModifiers = null;
            }
            else
            {
                UpdateItems(info);
            }
        }

        private void SelectIngredientGroup(ProductCustomizationGroupViewModel group)
        {
            // Choosing the group that is already selected does nothing, so the interaction is not
            // raised again for it.
            if (!Modifiers.Any() || group.IsSelected)
            {
                return;
            }

            // Clearing every group first leaves only the chosen group selected.
            foreach (var item in Modifiers)
            {
                item.Key.IsSelected = false;
            }

            group.IsSelected = true;
            GroupSelectionInteraction.RaiseRequested(group);
        }

        private void UpdateItems(CurrentProductCustomizationInfo info)
        {
            InitializeIfNeeded(info);

            UpdateIncludedGroup(info);

            // When there are no available groups yet, this is the first fill: groups are built
            // from the info and their keys are appended to ModifierGroups.
            if (!AvailableModifiers.Any())
            {
                var added = info.AvailableModifiers.Select(CreateIngredientsGroup);
                Modifiers.AddRange(added);
                ModifierGroups.AddRange(AvailableModifiers.Select(m => m.Key));
            }
            else
            {
                var ingredientViewModels = AvailableModifiers.SelectMany(m => m).ToList();
                var ingredientModels = info.AvailableModifiers.SelectMany(m => m.Modifiers).ToList();
                // Items are matched by position, not by id; when the totals differ, for example 5
                // view models against 6 models, the available items are left as they are.
                if (ingredientViewModels.Count == ingredientModels.Count)
                {
                    var zip = ingredientViewModels.Zip(ingredientModels, (vm, model) => (vm, model));
                    foreach (var (viewModel, model) in zip)
                    {
                        viewModel.UpdateModel(model);
                    }
                }
            }
        }

        private void InitializeIfNeeded(CurrentProductCustomizationInfo info)
        {
            if (IncludedModifiers == null)
            {
                IncludedModifiers = CreateIngredientsGroup(info.IncludedModifiers) as
                    GroupingObservableCollection<ProductCustomizationGroupViewModel,
                        ProductCustomizationItemViewModel>;
                // The included group is added first, so it comes before every available group in
                // Modifiers and ModifierGroups.
                Modifiers.Add(IncludedModifiers);
                ModifierGroups.Add(IncludedModifiers.Key);
            }
        }

        private void UpdateIncludedGroup(CurrentProductCustomizationInfo info)
        {
            // A missing included group is treated as an empty list, so every included item is
            // removed below.
            var includedModifiers = info.IncludedModifiers?.Modifiers ?? Enumerable.Empty<Modifier>();
            // An empty group is filled in one step with items sorted by tag, highest first, then
            // by name.
            if (!IncludedModifiers.Any())
            {
                IncludedModifiers.ReplaceWith(includedModifiers
                    .Select(m => CreateCustomizationItemViewModel(m, true))
                    .OrderByDescending(m => m.CustomizationTag, new CustomizationTagComparer())
                    .ThenBy(m => m.Name));
            }
            else
            {
                // Remove all non-included items
                var itemsToRemove = IncludedModifiers.Where(m => !includedModifiers.Any(incl => incl.HasId(m.Id)));
                IncludedModifiers.RemoveMany(itemsToRemove);

                var newItems = new List<ProductCustomizationItemViewModel>();
                // Existing items keep their view model and take the new model; unknown ids get a
                // new view model that is placed during the move pass below.
                foreach (var item in includedModifiers)
                {
                    var model = IncludedModifiers.FirstOrDefault(m => item.HasId(m.Id));
                    if (model != null)
                    {
                        model.UpdateModel(item);
                    }
                    else
                    {
                        newItems.Add(CreateCustomizationItemViewModel(item, true));
                    }
                }

                var sortedTags = IncludedModifiers
                    .Concat(newItems)
                    .OrderByDescending(m => m.CustomizationTag, new CustomizationTagComparer())
                    .ThenBy(m => m.Name)
                    .ToList();

                // Move included items on right locations
                foreach (var item in sortedTags)
                {
                    // Current [B, A] with sorted [A, B, C]: A moves from 1 to 0, B already sits at
                    // 1, and C, not yet in the group, is inserted at 2, giving [A, B, C].
                    var i1 = IncludedModifiers.IndexOf(item);
                    var i2 = sortedTags.IndexOf(item);
                    if (i1 != i2)
                    {
                        if (i1 != -1)
                        {
                            IncludedModifiers.Move(i1, i2);
                        }
                        else
                        {
                            IncludedModifiers.Insert(i2, item);
                        }
                    }
                }
            }
        }

        private IGrouping<ProductCustomizationGroupViewModel, ProductCustomizationItemViewModel> CreateIngredientsGroup(
            ModifiersGroup group)
        {
            var groupViewModel = CreateCustomizationGroupViewModel(group);

            var modifierList =
                group.Modifiers.Select(m => CreateCustomizationItemViewModel(m, group.IsIncluded));

            // Only included groups get a mutable collection, which UpdateIncludedGroup edits in
            // place; other groups are fixed groupings refreshed through their items.
            return groupViewModel.IsIncluded ? 
                new GroupingObservableCollection<ProductCustomizationGroupViewModel, ProductCustomizationItemViewModel>(groupViewModel, modifierList) :
                (IGrouping<ProductCustomizationGroupViewModel, ProductCustomizationItemViewModel>) new Grouping<ProductCustomizationGroupViewModel, ProductCustomizationItemViewModel>(modifierList, groupViewModel);
        }

        /// <summary>
        /// The included group starts selected; every other group starts unselected.
        /// </summary>
        private ProductCustomizationGroupViewModel CreateCustomizationGroupViewModel(ModifiersGroup group) =>
            new ProductCustomizationGroupViewModel
            {
                Title = group.Name,
                IsSelected = group.IsIncluded,
                IsIncluded = group.IsIncluded,
            };

        private ProductCustomizationItemViewModel CreateCustomizationItemViewModel(Modifier modifier, bool isIncluded = false)
            => new ProductCustomizationItemViewModel(_customizeAction, modifier, isIncluded);
    }
}
