/*
 * Applies quick add, remove, swap and option edits to a product's customization state by mutating
 * the matched Modifier objects and the AvailableModifiers group list in place. Each public entry
 * point finds a modifier by case-insensitive id in the included modifiers, the available groups,
 * the options or nested conditional groups. It then goes through the plain helpers, which flip
 * IsChanged and CustomizationActionKind, or the aggregating helpers, which call
 * UpdateAggregatingModifier. In both, a modifier's ConditionalModifierGroups are merged into or
 * dropped from AvailableModifiers as it is selected or cleared.
 * MatchCurrentProductCustomizationInfo replays every changed id from an earlier state through
 * ApplyCustomization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Application.Services.Menu
{
    public class ProductQuickCustomizer : IProductQuickCustomizer
    {
        /// <summary>
        /// Group modifiers are tried first and go through the group's selection constraints. Only
        /// when no group modifier both matches the id and allows Add does it fall back to the
        /// included modifiers. There it picks the first nested modifier whose kind is exactly
        /// Remove and makes it the aggregating modifier's current id. If nothing matches, the call
        /// does nothing.
        /// </summary>
        public void AddModifier(CurrentProductCustomizationInfo productCustomizationInfo, string id)
        {
            var modifierInGroups = productCustomizationInfo.AvailableModifiers.SelectMany(m => m.Modifiers, (group, mod) => new { mod, group })
                                                           .FirstOrDefault(m => string.Equals(m.mod.Id, id, StringComparison.OrdinalIgnoreCase) && m.mod.CustomizationActionKind.HasFlag(CustomizationActionKind.Add));
            if (modifierInGroups != null)
            {
                AddPlainModifierWithConstraints(productCustomizationInfo, modifierInGroups.group, modifierInGroups.mod);
            }
            else
            {
                var modifierInIncluded = productCustomizationInfo.IncludedModifiers.Modifiers.FirstOrDefault(m => string.Equals(m.Id, id, StringComparison.OrdinalIgnoreCase)
                                                                                                                && m.CustomizationActionKind.HasFlag(CustomizationActionKind.Add));
                if (modifierInIncluded != null)
                {
                    // Equality rather than HasFlag is used here, so a nested modifier whose kind
                    // combines Remove with other flags is not picked.
                    var conditionalModifierWithReplaceKind = modifierInIncluded.Modifiers.FirstOrDefault(m => m.CustomizationActionKind == CustomizationActionKind.Remove);
                    if (conditionalModifierWithReplaceKind != null)
                    {
                        AddAggregatingModifier(productCustomizationInfo, modifierInIncluded, conditionalModifierWithReplaceKind.Id);
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors AddModifier with Add and Remove reversed. The group path is subject to the
        /// constraint checks in RemovePlainModifierWithConstraints, so it may leave the modifier
        /// selected.
        /// </summary>
        public void RemoveModifier(CurrentProductCustomizationInfo productCustomizationInfo, string id)
        {
            var modifierInGroups = productCustomizationInfo.AvailableModifiers.SelectMany(m => m.Modifiers, (group, mod) => new { mod, group })
                                                          .FirstOrDefault(m => string.Equals(m.mod.Id, id, StringComparison.OrdinalIgnoreCase) && m.mod.CustomizationActionKind.HasFlag(CustomizationActionKind.Remove));
            if (modifierInGroups != null)
            {
                RemovePlainModifierWithConstraints(productCustomizationInfo, modifierInGroups.group, modifierInGroups.mod);
            }
            else
            {
                var modifierInIncluded = productCustomizationInfo.IncludedModifiers.Modifiers.FirstOrDefault(m => string.Equals(m.Id, id, StringComparison.OrdinalIgnoreCase)
                                                                                                               && m.CustomizationActionKind.HasFlag(CustomizationActionKind.Remove));
                if (modifierInIncluded != null)
                {
                    var conditionalModifierWithReplaceKind = modifierInIncluded.Modifiers.FirstOrDefault(m => m.CustomizationActionKind == CustomizationActionKind.Add);
                    if (conditionalModifierWithReplaceKind != null)
                    {
                        RemoveAggregatingModifier(productCustomizationInfo, modifierInIncluded, conditionalModifierWithReplaceKind.Id);
                    }
                }
            }
        }
        public void SwapModifier(CurrentProductCustomizationInfo productCustomizationInfo, string id, string newId)
        {
            // Swapping to the same id, in any letter case, is a no-op.
            if (string.Equals(newId, id, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // The modifier must be an included one that already lists newId, as checked by HasId,
            // and allows Swap. Otherwise nothing happens.
            var modifierInIncluded = productCustomizationInfo.IncludedModifiers.Modifiers.FirstOrDefault(m => string.Equals(m.Id, id, StringComparison.OrdinalIgnoreCase)
                                                                                                            && m.HasId(newId) && m.CustomizationActionKind.HasFlag(CustomizationActionKind.Swap));
            if (modifierInIncluded != null)
            {
                AddAggregatingModifier(productCustomizationInfo, modifierInIncluded, newId);
            }
        }
        /// <summary>
        /// Options bypass group constraints entirely and are toggled through the plain helpers.
        /// </summary>
        public void AddOption(CurrentProductCustomizationInfo productCustomizationInfo, string id)
        {
            var option = productCustomizationInfo.Options.FirstOrDefault(m => string.Equals(m.Id, id, StringComparison.OrdinalIgnoreCase)
                                                                               && m.CustomizationActionKind.HasFlag(CustomizationActionKind.Add));
            if (option != null)
            {
                AddPlainModifier(productCustomizationInfo, option);
            }
        }
        public void RemoveOption(CurrentProductCustomizationInfo productCustomizationInfo, string id)
        {
            var option = productCustomizationInfo.Options.FirstOrDefault(m => string.Equals(m.Id, id, StringComparison.OrdinalIgnoreCase)
                                                                               && m.CustomizationActionKind.HasFlag(CustomizationActionKind.Remove));
            if (option != null)
            {
                RemovePlainModifier(productCustomizationInfo, option);
            }
        }
        /// <summary>
        /// The previous state's changed modifiers are gathered in this order: included, then group,
        /// then option. Union removes repeated entries by the type's equality. Ids that cannot be
        /// resolved in newInfo are ignored by ApplyCustomization.
        /// </summary>
        public void MatchCurrentProductCustomizationInfo(CurrentProductCustomizationInfo newInfo, CurrentProductCustomizationInfo previousInfo)
        {
            if (previousInfo == null || !previousInfo.HasModifiers)
            {
                return;
            }
            var modifiersFromIncluded = previousInfo.IncludedModifiers.Modifiers.Where(m => m.IsChanged).ToList();
            var modifiersFromGroups = previousInfo.AvailableModifiers.SelectMany(m => m.Modifiers).Where(m => m.IsChanged).ToList();
            var modifiersOptions = previousInfo.Options.Where(m => m.IsChanged).ToList();
            foreach (var modifier in modifiersFromIncluded.Union(modifiersFromGroups).Union(modifiersOptions))
            {
                ApplyCustomization(newInfo, modifier.Id);
            }
        }
        /// <summary>
        /// Resolves the id by searching in a fixed order: included modifiers, available groups,
        /// options, and finally conditional groups reachable from them. The first hit wins.
        /// Included modifiers are always updated as aggregating. Elsewhere, a modifier with nested
        /// Modifiers is aggregating and one without is plain. Constraints are not checked on this
        /// path.
        /// </summary>
        public void ApplyCustomization(CurrentProductCustomizationInfo productCustomizationInfo, string id)
        {
            var modifier = productCustomizationInfo.IncludedModifiers.Modifiers.FirstOrDefault(m => m.HasId(id));
            if (modifier != null)
            {
                AddAggregatingModifier(productCustomizationInfo, modifier, id);
                return;
            }

            modifier = productCustomizationInfo.AvailableModifiers.SelectMany(m => m.Modifiers).FirstOrDefault(m => m.HasId(id));
            if (modifier != null)
            {
                if (modifier.Modifiers.Any())
                {
                    AddAggregatingModifier(productCustomizationInfo, modifier, id);
                }
                else
                {
                    AddPlainModifier(productCustomizationInfo, modifier);
                }

                return;
            }

            modifier = productCustomizationInfo.Options.FirstOrDefault(m => m.HasId(id));
            if (modifier != null)
            {
                AddPlainModifier(productCustomizationInfo, modifier);
                return;
            }

            // let's try to search in conditional modifiers
            modifier = SearchInConditionalModifiers(productCustomizationInfo, id);
            if (modifier != null)
            {
                if (modifier.Modifiers.Any())
                {
                    AddAggregatingModifier(productCustomizationInfo, modifier, id);
                    return;
                }

                AddPlainModifier(productCustomizationInfo, modifier);
            }
        }
        private Modifier SearchInConditionalModifiers(CurrentProductCustomizationInfo productCustomizationInfo, string id)
        {
            // ToList makes a new list, so adding the included group here does not alter
            // productCustomizationInfo.AvailableModifiers.
            var availableModifiers = productCustomizationInfo.AvailableModifiers.ToList();
            availableModifiers.Add(productCustomizationInfo.IncludedModifiers);
            var modifiers = availableModifiers.SelectMany(m => m.Modifiers).ToList();
            var conditionalModifiers = GetAllConditionalModifiers(modifiers)
                .SelectMany(m => m.Modifiers);

            return conditionalModifiers.FirstOrDefault(m => m.HasId(id));
        }
        /// <summary>
        /// Collects conditional groups level by level. The next level uses each group member that
        /// has no nested modifiers as itself, and each member that has nested modifiers only
        /// through those children. For example, A's group G holds B, a leaf, and C, with children
        /// C1 and C2, so the next level is B, C1 and C2. Recursion stops when a level yields no
        /// modifiers.
        /// </summary>
        private IList<ModifiersGroup> GetAllConditionalModifiers(IList<Modifier> modifiers)
        {
            var conditionalModifiers = new List<ModifiersGroup>();

            if (!modifiers.Any())
            {
                return conditionalModifiers;
            }

            // This sequence is lazy and is enumerated again by the AddRange call and the
            // flattening query below.
            var conditionalModifierGroups = modifiers.SelectMany(m => m.ConditionalModifierGroups);
            conditionalModifiers.AddRange(conditionalModifierGroups);

            modifiers = conditionalModifierGroups.SelectMany(m => m.Modifiers).SelectMany(m =>
            {
                if (!m.Modifiers.Any())
                {
                    IList<Modifier> list = new[] { m };
                    return list;
                }

                return m.Modifiers;
            }).ToList();

            if (modifiers.Any())
            {
                conditionalModifierGroups = GetAllConditionalModifiers(modifiers);
                conditionalModifiers.AddRange(conditionalModifierGroups);
            }

            return conditionalModifiers;
        }

        /// <summary>
        /// After selection the kind becomes Remove, meaning the next allowed action is removal. The
        /// constraint checks count Remove-kind members as the selected ones.
        /// </summary>
        protected void AddPlainModifier(CurrentProductCustomizationInfo productCustomizationInfo, Modifier modifier)
        {
            modifier.IsChanged = true;
            modifier.CustomizationActionKind = CustomizationActionKind.Remove;
            AddConditionalModifiers(productCustomizationInfo, modifier);
        }
        /// <summary>
        /// Clears the selection, sets the kind back to Add and withdraws the conditional groups
        /// this modifier contributed.
        /// </summary>
        protected void RemovePlainModifier(CurrentProductCustomizationInfo productCustomizationInfo, Modifier modifier)
        {
            modifier.IsChanged = false;
            modifier.CustomizationActionKind = CustomizationActionKind.Add;
            RemoveConditionalModifiers(productCustomizationInfo, modifier);
        }
        /// <summary>
        /// Whatever ConditionalModifierGroups returns before the update is removed and whatever it
        /// returns after is added. Reversing these steps could leave groups from the old selection
        /// in AvailableModifiers.
        /// </summary>
        protected void AddAggregatingModifier(CurrentProductCustomizationInfo productCustomizationInfo, Modifier modifier, string idToSet)
        {
            BeforeModifierUpdate(productCustomizationInfo, modifier);
            modifier.UpdateAggregatingModifier(idToSet);
            AfterModifierUpdate(productCustomizationInfo, modifier);
        }
        /// <summary>
        /// Identical to AddAggregatingModifier. Which nested id becomes current is decided entirely
        /// by idToSet.
        /// </summary>
        protected void RemoveAggregatingModifier(CurrentProductCustomizationInfo productCustomizationInfo, Modifier modifier, string idToSet)
        {
            BeforeModifierUpdate(productCustomizationInfo, modifier);
            modifier.UpdateAggregatingModifier(idToSet);
            AfterModifierUpdate(productCustomizationInfo, modifier);
        }
        /// <summary>
        /// Handles three cases. With no constraints the add always applies. With single choice
        /// every member is cleared first, including the target, which drops their conditional
        /// groups, and then the target is selected. Otherwise the add applies only while the
        /// selected count is below MaxSelects. For example, with MaxSelects 3 and 2 selected it is
        /// added, but with 3 selected the call is ignored.
        /// </summary>
        protected void AddPlainModifierWithConstraints(CurrentProductCustomizationInfo productCustomizationInfo, ModifiersGroup group, Modifier modifier)
        {
            if (group.Constraints.IsEmpty())
            {
                AddPlainModifier(productCustomizationInfo, modifier);
                return;
            }

            if (group.Constraints.IsSingleChoice())
            {
                foreach (var mod in group.Modifiers)
                {
                    RemovePlainModifier(productCustomizationInfo, mod);
                }
                AddPlainModifier(productCustomizationInfo, modifier);
                return;
            }

            // A MaxSelects of zero or less blocks every add in this branch.
            if (group.Constraints.MaxSelects > 0 && group.Modifiers.Count(m => m.CustomizationActionKind == CustomizationActionKind.Remove) < group.Constraints.MaxSelects)
            {
                AddPlainModifier(productCustomizationInfo, modifier);
            }
        }
        /// <summary>
        /// A single-choice group can never be emptied through this path. Otherwise removal requires
        /// the selected count to stay above MinSelects. For example, with MinSelects 1 and 2
        /// selected the remove applies, but with 1 selected it is ignored.
        /// </summary>
        protected void RemovePlainModifierWithConstraints(CurrentProductCustomizationInfo productCustomizationInfo, ModifiersGroup group, Modifier modifier)
        {
            if (group.Constraints.IsEmpty())
            {
                RemovePlainModifier(productCustomizationInfo, modifier);
                return;
            }

            if (group.Constraints.IsSingleChoice())
            {
                return;
            }

            if (group.Constraints.MinSelects >= 0 && group.Modifiers.Count(m => m.CustomizationActionKind == CustomizationActionKind.Remove) > group.Constraints.MinSelects)
            {
                RemovePlainModifier(productCustomizationInfo, modifier);
            }
        }
        protected void BeforeModifierUpdate(CurrentProductCustomizationInfo productCustomizationInfo, Modifier modifier)
        {
            RemoveConditionalModifiers(productCustomizationInfo, modifier);
        }
        protected void AfterModifierUpdate(CurrentProductCustomizationInfo productCustomizationInfo, Modifier modifier)
        {
            AddConditionalModifiers(productCustomizationInfo, modifier);
        }

        /// <summary>
        /// Except uses the group type's equality and also collapses duplicate groups that were
        /// already in the list. The property is reassigned to a new list, so references to the old
        /// list held elsewhere are not updated.
        /// </summary>
        protected void RemoveConditionalModifiers(CurrentProductCustomizationInfo productCustomizationInfo, Modifier modifier)
        {
            if (modifier.ConditionalModifierGroups.Any())
            {
                productCustomizationInfo.AvailableModifiers = productCustomizationInfo.AvailableModifiers.Except(modifier.ConditionalModifierGroups).ToList();
            }
        }
        /// <summary>
        /// Union adds only groups not already present, so adding the same modifier twice does not
        /// duplicate its conditional groups.
        /// </summary>
        protected void AddConditionalModifiers(CurrentProductCustomizationInfo productCustomizationInfo, Modifier modifier)
        {
            if (modifier.ConditionalModifierGroups.Any())
            {
                productCustomizationInfo.AvailableModifiers = productCustomizationInfo.AvailableModifiers.Union(modifier.ConditionalModifierGroups).ToList();
            }
        }

    }
}
