/*
 * Answers questions about a menu modifier from its AdditionalInfo entries: whether it is flagged
 * Guacamole or Veggie, and which child modifier is its extra.
 */
using System.Linq;
using WelneRo.Framework.Core.Services.Menu;

namespace WelneRo.Mitenex.Application.Services.Menu
{
    public static class ModifierExtension
    {
        private const string GuacamoleKey = "Guacamole";
        private const string VeggieKey = "Veggie";

        private const string ChildModifierTypeKey = "childModifiersType";
        private const string ExtraValue = "Extra";

        /// <summary>
        /// Returns null unless AdditionalInfo holds childModifiersType set to "Extra"; when it
        /// does, Single throws unless Modifiers holds exactly one child.
        /// </summary>
        public static Modifier GetExtra(this Modifier modifier)
        {
            if (!modifier.HasExtra())
            {
                return null;
            }

            return modifier.Modifiers.Single();
        }

        /// <summary>
        /// Only the key's presence counts and its value is ignored; IsVeggie works the same way.
        /// </summary>
        public static bool IsGuacamole(this Modifier modifier)
        {
            return modifier.AdditionalInfo.ContainsKey(GuacamoleKey);
        }

        public static bool IsVeggie(this Modifier modifier)
        {
            return modifier.AdditionalInfo.ContainsKey(VeggieKey);
        }

        private static bool HasExtra(this Modifier modifier)
        {
            // Contains on key-value pairs requires both the key and the value to match, so
            // "childModifiersType" mapped to "Base" does not count.
            return modifier.AdditionalInfo.Contains(new System.Collections.Generic.KeyValuePair<string, string>(ChildModifierTypeKey, ExtraValue));
        }
    }
}
