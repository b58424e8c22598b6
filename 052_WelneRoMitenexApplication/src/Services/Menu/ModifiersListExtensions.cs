/*
 * Narrows modifier lists to a product size and picks the first selected modifier id out of a list.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Menu;

namespace WelneRo.Mitenex.Application.Services.Menu
{
    public static class ModifiersListExtensions
    {
        /// <summary>
        /// Keeps only modifiers whose ProductSizeIds contain sizeId and copies each into a new
        /// Modifier with the same id, sharing most properties by reference. Child modifiers and
        /// groups are filtered by the same size recursively, so a dropped modifier takes its
        /// children with it.
        /// </summary>
        public static List<Modifier> OfSize(this IList<Modifier> modifiers, string sizeId)
        {
            return modifiers.Where(modifier => modifier.ProductSizeIds.Contains(sizeId))
                            .Select(
                                modifier => new Modifier(modifier.Id)
                                {
                                    AdditionalInfo = modifier.AdditionalInfo,
                                    Availability = modifier.Availability,
                                    Calories = modifier.Calories,
                                    Constraints = modifier.Constraints,
                                    Cost = modifier.Cost,
                                    Images = modifier.Images,
                                    Name = modifier.Name,
                                    ProductSizeIds = modifier.ProductSizeIds,
                                    Modifiers = modifier.Modifiers.OfSize(sizeId),
                                    ModifierGroups = modifier.ModifierGroups.OfSize(sizeId)
                                })
                            .ToList();
        }

        public static string GetSelectedModifierId(this IList<Modifier> modifiers, List<string> selectedModifiersIds)
        {
            // The join keeps the modifiers' order, so for modifiers [a, b, c] and selected ["c",
            // "b"] it yields "b", "c" and returns "b". Matching is case-sensitive; duplicate ids
            // on either side produce repeated matches, which Distinct collapses, and no match
            // returns null.
            return
                modifiers.Select(x => x.Id)
                         .Join(
                            selectedModifiersIds,
                            modifierId => modifierId,
                            selectedModifierId => selectedModifierId,
                            (modifierId, selectedModifierId) => selectedModifierId,
                            EqualityComparer<string>.Default
                        ).Distinct()
                         .FirstOrDefault();
        }
    }
}
