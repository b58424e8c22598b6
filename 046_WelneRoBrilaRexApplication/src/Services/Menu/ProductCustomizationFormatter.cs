/*
 * Turns the customized modifiers of a current product into display lines from localized format
 * strings. GetProductCustomizations asks the customization info for its modifiers, formats each
 * one with GetCustomizationText, and keeps only non-empty results. GetCustomizationText picks one
 * template from the action kind and consults the product's options or available modifier groups to
 * decide which text the modifier's Name and Description fill in.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Common.Resources;
using Modifier = WelneRo.BrilaRex.Application.Services.Menu.Models.Modifier;

namespace WelneRo.BrilaRex.Application.Services.Menu
{
    public class ProductCustomizationFormatter : IProductCustomizationFormatter
    {
        public IList<string> GetProductCustomizations(CurrentProductCustomizationInfo productCustomizationInfo)
        {
            var productCustomizationTexts = new List<string>();
            var modifiers = productCustomizationInfo.GetCustomizedModifiers(true);
            foreach (var modifier in modifiers)
            {
                var productCustomizationText = GetCustomizationText(modifier, productCustomizationInfo);
                // string.Format never returns null, so only the final fallback can produce an
                // empty result, when a modifier's Name is null or empty; that modifier then adds
                // no line.
                if (!string.IsNullOrEmpty(productCustomizationText))
                {
                    productCustomizationTexts.Add(productCustomizationText);
                }
            }

            return productCustomizationTexts;
        }

        public string? GetCustomizationText(Modifier modifier, CurrentProductCustomizationInfo productCustomizationInfo)
        {
            // This is an exact comparison, so a kind that combines Remove with other flags skips
            // this branch and falls to the flag checks below.
            if (modifier.CustomizationActionKind == CustomizationActionKind.Remove)
            {
                // If one of the product's options has this Id, the option's Description is shown;
                // otherwise the modifier's own Name fills the same template.
                return productCustomizationInfo.Options.Any(m => m.HasId(modifier.Id))
                     ? string.Format(Strings.ProductCustomization_PlainModifierAdded_FormatText, modifier.Description)
                     : string.Format(Strings.ProductCustomization_PlainModifierAdded_FormatText, modifier.Name);
            }

            // The branches are checked in order, so a kind carrying both Add and Swap flags gets
            // the removed text and never reaches the Swap branch.
            if (modifier.CustomizationActionKind.HasFlag(CustomizationActionKind.Add))
            {
                return string.Format(Strings.ProductCustomization_ModifierRemoved_FormatText, modifier.Name);
            }

            if (modifier.CustomizationActionKind.HasFlag(CustomizationActionKind.Swap))
            {
                return string.Format(Strings.ProductCustomization_ModifierReplaced_FormatText, modifier.Description, modifier.Name);
            }

            // Name and Description are passed in the same order to both templates. Only whether
            // the Id appears in any available modifier group decides between the complex-added and
            // size-changed texts.
            if (modifier.CustomizationActionKind.HasFlag(CustomizationActionKind.ChangeQuantity))
            {
                return productCustomizationInfo.AvailableModifiers.Any(g => g.Modifiers.Any(m => m.HasId(modifier.Id)))
                        ? string.Format(Strings.ProductCustomization_ComplexModifierAdded_FormatText, modifier.Name, modifier.Description)
                        : string.Format(Strings.ProductCustomization_ModifierSizeChanged_FormatText, modifier.Name, modifier.Description);
            }

            // Kinds that match none of the checks are shown by name alone.
            return modifier.Name;
        }
    }
}
