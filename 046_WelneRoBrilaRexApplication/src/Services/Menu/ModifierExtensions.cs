/*
 * Extension helpers that classify modifier groups by their selection limits and classify single
 * modifiers by their change flag and customization action kind. The three change checks test exact
 * kind values, while IsExtraModifier builds on them, so changing one of them also changes which
 * modifiers count as extra.
 */
using System.Linq;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using Modifier = WelneRo.BrilaRex.Application.Services.Menu.Models.Modifier;

namespace WelneRo.BrilaRex.Application.Services.Menu
{
    public static class ModifierExtensions
    {
        /// <summary>
        /// A null group yields false, because the null-conditional comparisons with 1 are false.
        /// </summary>
        public static bool IsSingleChoice(this ModifiersGroupConstraints? modifiersGroupConstraints)
        {
            return modifiersGroupConstraints?.MinSelects == 1 &&
                   modifiersGroupConstraints?.MaxSelects == 1;
        }

        /// <summary>
        /// An invalid constraint that bypass required modifiers
        /// </summary>
        public static bool IsEmpty(this ModifiersGroupConstraints? modifiersGroupConstraints)
        {
            // Because && binds tighter than ||, this reads as null, or both limits zero; a group
            // with Min 0 and Max 1 is not empty.
            return modifiersGroupConstraints == null ||
                   modifiersGroupConstraints.MinSelects == 0 &&
                   modifiersGroupConstraints.MaxSelects == 0;
        }

        public static bool IsAddedModifier(this Modifier modifier)
        {
            if (!modifier.IsChanged) return false;
            // Matches a kind of exactly Remove, or exactly Remove combined with ChangeQuantity,
            // and in the second case only when the modifier's Id equals its first nested
            // modifier's Id; with no nested modifiers the comparison is against null.
            return modifier.CustomizationActionKind == CustomizationActionKind.Remove ||
                   (modifier.CustomizationActionKind == (CustomizationActionKind.Remove | CustomizationActionKind.ChangeQuantity) &&
                    string.Equals(modifier.Id,
                        modifier.Modifiers.FirstOrDefault()?.Id));
        }

        public static bool IsRemovedModifier(this Modifier modifier)
        {
            return modifier.IsChanged &&
                   (modifier.CustomizationActionKind == CustomizationActionKind.Add ||
                    modifier.CustomizationActionKind == (CustomizationActionKind.Add | CustomizationActionKind.ChangeQuantity));
        }

        public static bool IsReplacedModifier(this Modifier modifier)
        {
            return modifier.IsChanged &&
                   modifier.CustomizationActionKind == CustomizationActionKind.Swap;
        }

        public static bool IsExtraModifier(this Modifier modifier)
        {
            // A modifier with IsChanged false and kind Add|ChangeQuantity fails all three change
            // checks, so it counts as extra here.
            return !modifier.IsAddedModifier() &&
                   !modifier.IsReplacedModifier() &&
                   !modifier.IsRemovedModifier() &&
                   modifier.CustomizationActionKind.HasFlag(CustomizationActionKind.ChangeQuantity);
        }
    }
}
