using System.Linq;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Способ обработки информации о модификаторе
    /// </summary>
    public static class ModifierExtensions
    {
        /// <summary>
        /// Получить модификатор по идентификатору
        /// </summary>
        /// <param name="parentModifier">Модификатор</param>
        /// <param name="modifierId">Идентификатор</param>
        public static Modifier GetModifier(this Modifier parentModifier, string modifierId)
        {
            // Direct modifiers are searched first, then nested groups depth-first; the first match
            // wins, so a duplicate id deeper down is never returned.
            var modifier = parentModifier.Modifiers.FirstOrDefault(x => x.Id == modifierId);
            if (modifier == null)
            {
                var modifiersGroups = parentModifier.ModifierGroups.Select(x => x.GetModifier(modifierId));
                modifier = modifiersGroups.FirstOrDefault(x => x != null);
            }

            return modifier;
        }
    }
}
