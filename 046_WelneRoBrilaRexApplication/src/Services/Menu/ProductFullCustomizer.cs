/*
 * Applies customer customization requests to a CurrentProductCustomizationInfo by finding a
 * Modifier by id and changing it in place. Public methods search AvailableModifiers (flattened
 * across groups), IncludedModifiers.Modifiers or Options, filtered by CustomizationActionKind
 * flags, and then hand the hit to one of four helpers. The plain helpers flip the action kind and
 * IsChanged, and the aggregating helpers pass a chosen id to UpdateAggregatingModifier. Either
 * kind may also add the modifier to the included list or remove it.
 * MatchCurrentProductCustomizationInfo replays changed modifiers from an earlier info through
 * ApplyCustomization; the class holds no state of its own.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Common;

namespace WelneRo.BrilaRex.Application.Services.Menu
{
    public class ProductFullCustomizer : IProductFullCustomizer, IProductCustomizer, IProductOptionCustomizer
    {
        #region IProductCustomizer

        /// <summary>
        /// Looks first among available modifiers that allow Add, comparing ids without regard to
        /// case. A hit is plain-added and appended to the included list. Otherwise an included
        /// modifier allowing Add gets an aggregating update and stays in the list. If neither list
        /// matches, nothing changes.
        /// </summary>
        public void AddModifier(CurrentProductCustomizationInfo productCustomizationInfo, string id)
        {
            var includedModifier = productCustomizationInfo.AvailableModifiers
                .SelectMany(m => m.Modifiers)
                .FirstOrDefault(m => string.Equals(m.Id, id, StringComparison.OrdinalIgnoreCase)
                    && m.CustomizationActionKind.HasFlag(CustomizationActionKind.Add));

            if (includedModifier != null)
            {
                AddPlainModifier(productCustomizationInfo, includedModifier, true);
                return;
            }

            var optionalModifier = productCustomizationInfo.IncludedModifiers.Modifiers
                .FirstOrDefault(m => string.Equals(m.Id, id, StringComparison.OrdinalIgnoreCase)
                    && m.CustomizationActionKind.HasFlag(CustomizationActionKind.Add));

            if (optionalModifier != null)
            {
                // Picks the first child whose kind is exactly Remove, not merely flagged with it.
                // That child's id is the value handed to UpdateAggregatingModifier.
                var aggregationModifier = optionalModifier.Modifiers
                    .FirstOrDefault(m => m.CustomizationActionKind == CustomizationActionKind.Remove);
                AddAggregatingModifier(productCustomizationInfo, optionalModifier, aggregationModifier.Id, false);
                return;
            }
        }

        /// <summary>
        /// Only modifiers flagged ChangeQuantity qualify, and they are matched with HasId instead
        /// of a direct Id comparison. The same id is both the lookup key and the value passed as
        /// idToSet.
        /// </summary>
        public void AddOrChangeModifierWithSize(CurrentProductCustomizationInfo productCustomizationInfo, string id)
        {
            var modifier = productCustomizationInfo.AvailableModifiers
                .SelectMany(m => m.Modifiers)
                .Where(m => m.CustomizationActionKind.HasFlag(CustomizationActionKind.ChangeQuantity))
                .FirstOrDefault(m => m.HasId(id));

            if (modifier != null)
            {
                // Appends to the included list only when no included modifier answers HasId(id),
                // so the product keeps one entry for it.
                var isNotIncludedInProduct = !productCustomizationInfo.IncludedModifiers.Modifiers.Any(m => m.HasId(id));
                AddAggregatingModifier(productCustomizationInfo, modifier, id, isNotIncludedInProduct);
            }
            else
            {
                // With no available match, falls back to changing the size of a modifier already
                // on the product.
                ChangeModifierSize(productCustomizationInfo, id);
            }
        }

        /// <summary>
        /// Searches only the included list, so it never adds an entry or removes one; it only
        /// updates the matched modifier's aggregation.
        /// </summary>
        public void ChangeModifierSize(CurrentProductCustomizationInfo productCustomizationInfo, string newId)
        {
            var modifier = productCustomizationInfo.IncludedModifiers.Modifiers
                .Where(m => m.CustomizationActionKind.HasFlag(CustomizationActionKind.ChangeQuantity))
                .FirstOrDefault(m => m.HasId(newId));

            if (modifier != null)
            {
                AddAggregatingModifier(productCustomizationInfo, modifier, newId, false);
            }
        }

        /// <summary>
        /// Mirrors AddModifier with the Remove flag. An available hit is plain-removed and taken
        /// out of the included list. An included hit is updated with its first child whose kind is
        /// exactly Add.
        /// </summary>
        public void RemoveModifier(CurrentProductCustomizationInfo productCustomizationInfo, string id)
        {
            var includedModifier = productCustomizationInfo.AvailableModifiers
                .SelectMany(m => m.Modifiers)
                .FirstOrDefault(m => string.Equals(m.Id, id, StringComparison.OrdinalIgnoreCase)
                    && m.CustomizationActionKind.HasFlag(CustomizationActionKind.Remove));

            if (includedModifier != null)
            {
                RemovePlainModifier(productCustomizationInfo, includedModifier, true);
                return;
            }

            var optionalModifier = productCustomizationInfo.IncludedModifiers.Modifiers
                .FirstOrDefault(m => string.Equals(m.Id, id, StringComparison.OrdinalIgnoreCase)
                    && m.CustomizationActionKind.HasFlag(CustomizationActionKind.Remove));

            if (optionalModifier != null)
            {
                var aggregationModifier = optionalModifier.Modifiers
                    .FirstOrDefault(m => m.CustomizationActionKind == CustomizationActionKind.Add);
                RemoveAggregatingModifier(productCustomizationInfo, optionalModifier, aggregationModifier.Id, false);
            }
        }

        /// <summary>
        /// Requires both the Remove and ChangeQuantity flags. The child is chosen with
        /// HasFlag(Add), so a child with combined flags also qualifies. An available match is
        /// dropped from the included list, while an included match stays in it.
        /// </summary>
        public void RemoveModifierWithSize(CurrentProductCustomizationInfo productCustomizationInfo, string id)
        {
            var includedModifier = productCustomizationInfo.AvailableModifiers
                .SelectMany(m => m.Modifiers)
                .FirstOrDefault(m => string.Equals(m.Id, id, StringComparison.OrdinalIgnoreCase)
                    && m.CustomizationActionKind.HasFlag(CustomizationActionKind.Remove)
                    && m.CustomizationActionKind.HasFlag(CustomizationActionKind.ChangeQuantity));

            if (includedModifier != null)
            {
                var aggregationModifier = includedModifier.Modifiers
                    .FirstOrDefault(m => m.CustomizationActionKind.HasFlag(CustomizationActionKind.Add));
                RemoveAggregatingModifier(productCustomizationInfo, includedModifier, aggregationModifier.Id, true);
                return;
            }

            var optionalModifier = productCustomizationInfo.IncludedModifiers.Modifiers
                .FirstOrDefault(m => string.Equals(m.Id, id, StringComparison.OrdinalIgnoreCase)
                    && m.CustomizationActionKind.HasFlag(CustomizationActionKind.Remove)
                    && m.CustomizationActionKind.HasFlag(CustomizationActionKind.ChangeQuantity));

            if (optionalModifier != null)
            {
                var aggregationModifier = optionalModifier.Modifiers
                    .FirstOrDefault(m => m.CustomizationActionKind.HasFlag(CustomizationActionKind.Add));
                RemoveAggregatingModifier(productCustomizationInfo, optionalModifier, aggregationModifier.Id, false);
            }
        }

        /// <summary>
        /// Matches only an included modifier whose own Id equals id, that also answers HasId(newId)
        /// and allows Swap. newId then becomes its aggregated selection.
        /// </summary>
        public void SwapModifier(CurrentProductCustomizationInfo productCustomizationInfo, string id, string newId)
        {
            var modifier = productCustomizationInfo.IncludedModifiers.Modifiers
                .FirstOrDefault(m => string.Equals(m.Id, id, StringComparison.OrdinalIgnoreCase) && m.HasId(newId)
                    && m.CustomizationActionKind.HasFlag(CustomizationActionKind.Swap));

            if (modifier != null)
            {
                AddAggregatingModifier(productCustomizationInfo, modifier, newId, false);
            }
        }

        #endregion

        #region IProductOptionCustomizer

        /// <summary>
        /// Options are matched on their own Id, and adding one never touches the included list.
        /// </summary>
        public void AddOption(CurrentProductCustomizationInfo productCustomizationInfo, string id)
        {
            var modifier = productCustomizationInfo.Options.FirstOrDefault(m => string.Equals(m.Id, id, StringComparison.OrdinalIgnoreCase));
            if (modifier != null)
            {
                AddPlainModifier(productCustomizationInfo, modifier, false);
            }
        }

        /// <summary>
        /// Same lookup as AddOption. Removing resets IsChanged for ordinary options.
        /// </summary>
        public void RemoveOption(CurrentProductCustomizationInfo productCustomizationInfo, string id)
        {
            var modifier = productCustomizationInfo.Options.FirstOrDefault(m => string.Equals(m.Id, id, StringComparison.OrdinalIgnoreCase));
            if (modifier != null)
            {
                RemovePlainModifier(productCustomizationInfo, modifier, false);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Replays the user's earlier choices onto a freshly built info. Nothing is replayed when
        /// there is no earlier info or it has no modifiers.
        /// </summary>
        public void MatchCurrentProductCustomizationInfo(CurrentProductCustomizationInfo newInfo, CurrentProductCustomizationInfo previousInfo)
        {
            if (previousInfo == null || !previousInfo.HasModifiers)
            {
                return;
            }

            var modifiedFlavorsFromPrev = previousInfo.IncludedModifiers.Modifiers.Where(m => m.IsChanged).ToList();
            var modifiedOptions = previousInfo.Options.Where(m => m.IsChanged).ToList();

            // Included modifiers come before options. Union drops duplicates under Modifier's
            // equality, so one changed modifier is not applied twice.
            foreach (var modifier in modifiedFlavorsFromPrev.Union(modifiedOptions))
            {
                // Only the parent's Id is replayed, so ApplyCustomization decides again where it
                // lives in newInfo.
                ApplyCustomization(newInfo, modifier.Id);
            }
        }

        /// <summary>
        /// Marks the modifier as changed and flips its kind: exactly Add becomes Remove, and any
        /// other value becomes Add. For example, Remove turns into Add, and Add combined with
        /// ChangeQuantity also turns into Add.
        /// </summary>
        protected void AddPlainModifier(CurrentProductCustomizationInfo productCustomizationInfo, Modifier modifier, bool shouldAddToIncluded)
        {
            modifier.IsChanged = true;
            modifier.CustomizationActionKind = modifier.CustomizationActionKind == CustomizationActionKind.Add ? CustomizationActionKind.Remove : CustomizationActionKind.Add;

            //Handle child pickle choice on submodifier list, there must be only one child at the time within submodifer list
            if (modifier.Id == "MG_PICKLE-CHOICE")
            {
                // The parent's kind becomes the opposite of the selected child's kind. The
                // selection then moves to the first child with a different id. With children A
                // (Add) and B and A selected, the parent becomes Remove and B becomes selected.
                modifier.CustomizationActionKind = modifier.Modifiers.FirstOrDefault(m => m.Id == modifier.SelectedChildModifierId).CustomizationActionKind == CustomizationActionKind.Add ? CustomizationActionKind.Remove : CustomizationActionKind.Add;
                modifier.SelectedChildModifierId = modifier.Modifiers.FirstOrDefault(m => m.Id != modifier.SelectedChildModifierId).Id;
            }

            // Callers pass true when the modifier came from AvailableModifiers, since only those
            // are not yet in the included list.
            if (shouldAddToIncluded)
            {
                // since this item came in the original info, include it here too.
                productCustomizationInfo.IncludedModifiers.Modifiers.Add(modifier);
            }
            return;
        }

        /// <summary>
        /// The pickle-choice id is toggled exactly as when adding and stays marked changed. Any
        /// other modifier has IsChanged cleared and its kind flipped by the same Add/other rule.
        /// </summary>
        protected void RemovePlainModifier(CurrentProductCustomizationInfo productCustomizationInfo, Modifier modifier, bool shouldRemoveFromIncluded)
        {
            if (modifier.Id == "MG_PICKLE-CHOICE")
            {
                modifier.IsChanged = true;
                modifier.CustomizationActionKind = modifier.Modifiers.FirstOrDefault(m => m.Id == modifier.SelectedChildModifierId).CustomizationActionKind == CustomizationActionKind.Add ? CustomizationActionKind.Remove : CustomizationActionKind.Add;
                modifier.SelectedChildModifierId = modifier.Modifiers.FirstOrDefault(m => m.Id != modifier.SelectedChildModifierId).Id;
            }
            else
            {
                modifier.IsChanged = false;
                modifier.CustomizationActionKind = modifier.CustomizationActionKind == CustomizationActionKind.Add ? CustomizationActionKind.Remove : CustomizationActionKind.Add;
            }

            // Callers pass true when the modifier came from AvailableModifiers, undoing the append
            // made by the add path.
            if (shouldRemoveFromIncluded)
            {
                productCustomizationInfo.IncludedModifiers.Modifiers.Remove(modifier);
            }
        }

        /// <summary>
        /// The modifier's own UpdateAggregatingModifier receives idToSet. The list is touched only
        /// when shouldAddToIncluded is true.
        /// </summary>
        protected void AddAggregatingModifier(CurrentProductCustomizationInfo productCustomizationInfo, Modifier modifier, string idToSet, bool shouldAddToIncluded)
        {
            modifier.UpdateAggregatingModifier(idToSet);
            // if it's already included in the product, there is no need to add it.
            if (shouldAddToIncluded)
            {
                productCustomizationInfo.IncludedModifiers.Modifiers.Add(modifier);
            }
            return;
        }

        /// <summary>
        /// Calls the same UpdateAggregatingModifier as the add path. The only difference is the
        /// optional removal from the included list.
        /// </summary>
        protected void RemoveAggregatingModifier(CurrentProductCustomizationInfo productCustomizationInfo, Modifier modifier, string idToSet, bool shouldRemoveFromIncluded)
        {
            modifier.UpdateAggregatingModifier(idToSet);
            if (shouldRemoveFromIncluded)
            {
                productCustomizationInfo.IncludedModifiers.Modifiers.Remove(modifier);
            }
        }

        /// <summary>
        /// Tries included modifiers, then available modifiers, then options, and stops at the first
        /// list whose entry answers HasId(id). An id found nowhere leaves the info unchanged.
        /// </summary>
        public void ApplyCustomization(CurrentProductCustomizationInfo productCustomizationInfo, string id)
        {
            var modifier = productCustomizationInfo.IncludedModifiers.Modifiers.FirstOrDefault(m => m.HasId(id));
            if (modifier != null)
            {
                // originally selected from the product. needs to handle aggregation.
                AddAggregatingModifier(productCustomizationInfo, modifier, id, false);
                return;
            }

            modifier = productCustomizationInfo.AvailableModifiers
                .SelectMany(m => m.Modifiers)
                .FirstOrDefault(m => m.HasId(id));
            if (modifier != null)
            {
                // Available modifiers with children are updated as aggregating, and ones without
                // children are toggled as plain. Both are appended to the included list.
                if (modifier.Modifiers.Any())
                {
                    // if has sub modifier, it's an aggregating modifier
                    AddAggregatingModifier(productCustomizationInfo, modifier, id, true);
                }
                else
                {
                    AddPlainModifier(productCustomizationInfo, modifier, true);
                }
                return;
            }

            // Options never enter the included list; they are only toggled in place.
            modifier = productCustomizationInfo.Options.FirstOrDefault(m => m.HasId(id));
            if (modifier != null)
            {
                // For the pickle-choice option, an id equal to DefaultChildId does nothing, and
                // any other id toggles the selection.
                if (modifier.Id == "MG_PICKLE-CHOICE")
                {
                    // handling 'Pickle Option', which works differently from 'Upgrade' option
                    if (modifier.DefaultChildId != id)
                    {
                        AddPlainModifier(productCustomizationInfo, modifier, false);
                    }
                }
                else if (modifier.DefaultChildId == id)
                {
                    // For other options, the default child id means back to default, so the option
                    // is plain-removed and IsChanged is cleared. Any other id plain-adds it.
                    RemovePlainModifier(productCustomizationInfo, modifier, false);
                }
                else
                {
                    AddPlainModifier(productCustomizationInfo, modifier, false);
                }
            }
        }
        #endregion
    }
}
