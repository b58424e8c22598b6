/*
 * Builds the same grouped modifier summary for an order product and adds the special instructions,
 * when present, as a formatted last line.
 */
using System;
using System.Linq;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views
{
    public static class OrderProductExtensions
    {
        public static string GetModifierModificationsString(
            this OrderProduct orderProduct,
            string specialInstructions)
        {
            // Modifiers Sauce: Mayo, Sauce: Ketchup and an unnamed Extra produce one Sauce line
            // listing "Mayo, Ketchup" and one line reading "Extra".
            var modifierModifications = orderProduct.Modifiers.GroupBy(m => m.GroupName, m => m.Name).ToList();

            var result = string.Join(Environment.NewLine, modifierModifications.Select(modifierGroup =>
                !string.IsNullOrEmpty(modifierGroup.Key)
                    ? string.Format(Resources.Strings.Product_ModifierGroupFormat, modifierGroup.Key.TrimEnd(':'), string.Join(", ", modifierGroup))
                    : string.Join(", ", modifierGroup)));

            if (!string.IsNullOrEmpty(specialInstructions))
            {
                result = result + Environment.NewLine +
                         string.Format(Resources.Strings.Product_SpecialInstructionsFormat, specialInstructions);
            }

            return result;
        }
    }
}
