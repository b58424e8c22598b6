/*
 * Builds the grouped list of quick-customization choices for a product and keeps it in step with a
 * stream of customization updates. Init subscribes OnProductChanged to the observable and ties the
 * subscription to the caller's disposable collection. Each update sets IsAvailable and then either
 * clears Modifiers, refreshes the existing item view models in place, or replaces the whole
 * collection. CreateModifierSections turns the included and available modifier groups into ordered
 * groupings. Every item view model receives the weakly held customization action.
 */
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.BrilaRex.Application.Services.Menu;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Shared;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.QuickCustomization;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Customization
{
    public class ProductDetailsQuickCustomizationViewModel : ViewModel
    {
        private readonly QuickCustomizationEqualityComparer _comparer;
        /// <summary>
        /// Wrapped in a WeakAction so that item view models holding it do not keep the action's
        /// target alive.
        /// </summary>
        private readonly WeakAction<ItemCustomizationParameters> _customizationAction;
        private bool _isAvailable;

        /// <summary>
        /// Bound list of titled groups, each holding quick-customization item view models.
        /// </summary>
        public ObservableCollection<Grouping<QuickProductCustomizationGroupViewModel, QuickProductCustomizationItemViewModel>>
            Modifiers { get; } =
            new ObservableCollection<Grouping<QuickProductCustomizationGroupViewModel,
                QuickProductCustomizationItemViewModel>>();

        public ProductDetailsQuickCustomizationViewModel(Action<ItemCustomizationParameters> customizationAction)
        {
            _customizationAction = new WeakAction<ItemCustomizationParameters>(customizationAction);
            _comparer = new QuickCustomizationEqualityComparer();
        }

        public bool IsAvailable
        {
            get => _isAvailable;
            private set
            {
                // Raises PropertyChanged only when the value actually changes.
                if (_isAvailable == value) return;

                _isAvailable = value;
                RaisePropertyChanged(nameof(IsAvailable));
            }
        }

        /// <summary>
        /// The subscription is added to lifecycleDisposable, so disposing that collection ends the
        /// updates.
        /// </summary>
        public void Init(IObservable<CurrentProductCustomizationInfo> productCustomizationChanged,
            ICollection<IDisposable> lifecycleDisposable)
        {
            productCustomizationChanged
                .Subscribe(OnProductChanged)
                .TrackBy(lifecycleDisposable);
        }

        private void OnProductChanged(CurrentProductCustomizationInfo info)
        {
            // A null info makes IsAvailable false and empties the list. When HasModifiers is
            // false, items are still built from the info.
            IsAvailable = info?.HasModifiers ?? false;

            if (info == null)
            {
                Modifiers.Clear();
                return;
            }

            UpdateItems(info);
        }

        private void UpdateItems(CurrentProductCustomizationInfo info)
        {
            var newCollection = CreateModifierSections(info.IncludedModifiers, info.AvailableModifiers);

            // Groups match when titles are equal ignoring case and item Ids are equal in order.
            // For example, with titles [Size, Extras] holding items [a, b] and [c] in both old and
            // new, the old items are updated in place from the new ones, paired by position across
            // the flattened groups, and the collection itself is not replaced.
            if (Modifiers.SequenceEqual(newCollection, _comparer))
            {
                var oldItems = Modifiers.SelectMany(m => m).ToList();
                var newItems = newCollection.SelectMany(m => m).ToList();

                if (oldItems.Count == newItems.Count)
                {
                    for (var i = 0; i < oldItems.Count; i++) oldItems[i].UpdateViewModel(newItems[i]);

                    return;
                }
            }
            else
            {
                // Any change in group titles, item Ids or their order swaps in the newly built
                // groups wholesale.
                Modifiers.ReplaceWith(newCollection);
            }
        }

        private IList<Grouping<QuickProductCustomizationGroupViewModel, QuickProductCustomizationItemViewModel>>
            CreateModifierSections(ModifiersGroup includedGroup, IEnumerable<ModifiersGroup> availableModifiers)
        {
            // includedGroup must be marked IsIncluded; otherwise an InvalidOperationException is
            // thrown.
            if (!includedGroup.IsIncluded)
            {
                throw new InvalidOperationException("Invalid included section");
            }

            var result = new List<Grouping<QuickProductCustomizationGroupViewModel, QuickProductCustomizationItemViewModel>>();

            // First comes one group per included modifier whose kind is exactly Swap, built from
            // that modifier's own sub-modifiers.
            foreach (var modifier in includedGroup.Modifiers
                .Where(m => m.CustomizationActionKind == CustomizationActionKind.Swap).ToList())
                result.Add(CreateModifiersGroup(modifier));

            // Next come the available groups, each only if it holds at least one modifier without
            // the Remove flag.
            result.AddRange(availableModifiers.Where(m =>
                    m.Modifiers.Any(mod => !mod.CustomizationActionKind.HasFlag(CustomizationActionKind.Remove)))
                .Select(g => CreateModifiersGroup(g)));

            // Last, included modifiers whose kind is exactly Remove or Add go into one extra group
            // with the localized title. For example, included [A:Swap, B:Remove, C:Add] gives the
            // group for A, then the qualifying available groups, then this group built from B and
            // C.
            var removeModifiers = includedGroup.Modifiers
                .Where(m =>
                    m.CustomizationActionKind == CustomizationActionKind.Remove ||
                    m.CustomizationActionKind == CustomizationActionKind.Add
                ).ToList();

            if (removeModifiers.Any())
            {
                var removeModifiersGroup = new ModifiersGroup
                {
                    Name = Strings.ProductCustomization_RemoveModifiers_Text,
                    IsIncluded = true,
                    Modifiers = removeModifiers
                };

                result.Add(CreateModifiersGroup(removeModifiersGroup));
            }

            return result;
        }

        private Grouping<QuickProductCustomizationGroupViewModel, QuickProductCustomizationItemViewModel>
            CreateModifiersGroup(Modifier modifier)
        {
            var group = new ModifiersGroup
            {
                Name = modifier.Description,
                IsIncluded = false,
                Modifiers = modifier.Modifiers
            };

            // The sub-modifier with the same Id as the parent swap modifier becomes the
            // preselected one. When none matches, nothing is preselected.
            return CreateModifiersGroup(group, modifier.Modifiers.FirstOrDefault(m => m.Id == modifier.Id));
        }

        private Grouping<QuickProductCustomizationGroupViewModel, QuickProductCustomizationItemViewModel>
            CreateModifiersGroup(ModifiersGroup group, Modifier selectedModifier = null)
        {
            var groupViewModel = CreateCustomizationGroupViewModel(group);
            // In every group built here, items whose kind carries the Remove flag are left out.
            return new Grouping<QuickProductCustomizationGroupViewModel, QuickProductCustomizationItemViewModel>(
                group.Modifiers
                    .Where(m => !m.CustomizationActionKind.HasFlag(CustomizationActionKind.Remove))
                    .Select(m => CreateCustomizationItemViewModel(m, group, selectedModifier)),
                groupViewModel);
        }

        private QuickProductCustomizationGroupViewModel CreateCustomizationGroupViewModel(ModifiersGroup group)
        {
            return new QuickProductCustomizationGroupViewModel
            {
                Title = group.Name,
                IsIncluded = group.IsIncluded
            };
        }

        /// <summary>
        /// An item is marked selected when it is == to selectedModifier. It is single-choice when
        /// the group's constraints say so or its kind has the Swap flag, and it also receives the
        /// selected Id, which is null for ordinary groups.
        /// </summary>
        private QuickProductCustomizationItemViewModel CreateCustomizationItemViewModel(Modifier modifier,
            ModifiersGroup group, Modifier selectedModifier) => new QuickProductCustomizationItemViewModel(
            _customizationAction, modifier,
            group.IsIncluded, modifier == selectedModifier,
            group.Constraints.IsSingleChoice() || modifier.CustomizationActionKind.HasFlag(CustomizationActionKind.Swap),
            selectedModifier?.Id
        );
    }
}
