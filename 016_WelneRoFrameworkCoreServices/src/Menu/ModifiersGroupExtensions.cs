/*
 * Searches a modifier group tree for a modifier by id, depth first. It checks the group's own
 * modifiers first, then what is nested under each of them, then each child group in turn. It
 * returns null when nothing matches.
 */
using System.Linq;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Способ обработки информации о группе модификаторов
    /// </summary>
    public static class ModifiersGroupExtensions
    {
        /// <summary>
        /// Получить модификатор по идентификатору
        /// </summary>
        /// <param name="modifiersGroup">Группа модификаторов</param>
        /// <param name="modifierId">Идентификатор</param>
        public static Modifier GetModifier(this ModifiersGroup modifiersGroup, string modifierId)
        {
            var modifier = modifiersGroup.Modifiers.FirstOrDefault(x => x.Id == modifierId);
            if (modifier == null)
            {
                // The modifier-level lookup checks that modifier's own list and then its groups,
                // so the search alternates between groups and modifiers.
                var secondLevelModifier =
                    modifiersGroup.Modifiers
                        .Select(x => x.GetModifier(modifierId))
                        .FirstOrDefault(x => x != null);
                if (secondLevelModifier != null)
                {
                    return secondLevelModifier;
                }

                // Child groups are searched only after every nested modifier misses.
                // FirstOrDefault stops the lazy Select at the first non-null hit.
                var parentGroup =
                    modifiersGroup.ModifierGroups
                        .Select(x => x.GetModifier(modifierId))
                        .FirstOrDefault(x => x != null);

                return parentGroup;
            }

            return modifier;
        }
    }
}
