/*
 * Filters modifier-group trees down to one product size and searches them for a modifier by id.
 * OfSize works together with ModifiersListExtensions.OfSize, each calling the other to filter
 * nested groups and modifiers at every level.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Menu;

namespace WelneRo.Mitenex.Application.Services.Menu
{
    public static class ModifiersGroupsListExtensions
    {
        /// <summary>
        /// Builds new group objects rather than changing the input; availability, constraints, name
        /// and size ids are shared by reference, while nested groups and modifiers are rebuilt
        /// filtered. A group whose ProductSizeIds lacks sizeId is dropped with everything below it.
        /// </summary>
        public static IList<ModifiersGroup> OfSize(this IList<ModifiersGroup> modifiersGroup, string sizeId)
        {
            return modifiersGroup.Where(modifierGroup => modifierGroup.ProductSizeIds.Contains(sizeId))
                                 .Select(
                                     modifierGroup =>
                                         new ModifiersGroup
                                         {
                                             Availability = modifierGroup.Availability,
                                             Constraints = modifierGroup.Constraints,
                                             SelectionConstraints = modifierGroup.SelectionConstraints,
                                             Name = modifierGroup.Name,
                                             ProductSizeIds = modifierGroup.ProductSizeIds,
                                             ModifierGroups = modifierGroup.ModifierGroups.OfSize(sizeId),
                                             Modifiers = modifierGroup?.Modifiers.OfSize(sizeId)
                                         }
                                 ).ToList();
        }

        /// <summary>
        /// Depth-first search in which each modifier's own id is checked before its nested groups,
        /// so the first match in list order wins. Ids compare with ordinal, case-sensitive
        /// equality, and null comes back when nothing matches.
        /// </summary>
        public static Modifier GetModifierById(this IList<ModifiersGroup> modifiersGroups, string modifierId)
        {
            foreach (var modifiersGroup in modifiersGroups)
            {
                foreach (var modifier in modifiersGroup.Modifiers)
                {
                    if (modifier.Id == modifierId)
                    {
                        return modifier;
                    }

                    // Modifiers without nested groups are not recursed into.
                    if (modifier.ModifierGroups != null)
                    {
                        var result = modifier.ModifierGroups.GetModifierById(modifierId);
                        if (result != null)
                        {
                            return result;
                        }
                    }
                }
            }

            return null;
        }
    }
}
