/*
 * Returns the outcome of product customization: the original-to-replacement ingredient id map and
 * whether the user reset the customization. Both are stored in the framework Bundle, the map as a
 * serialized string. Closing the screen passes a null map.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System.Collections.Generic;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization
{
    public class ProductCustomizationResult : Result
    {
        public ProductCustomizationResult(Dictionary<string, string> replacements, bool isReset = false)
        {
            Replacements = replacements;
            IsReset = isReset;
        }

        public Dictionary<string, string> Replacements
        {
            get => Serializer.Deserialize<Dictionary<string, string>>(Bundle.GetString(default(string), nameof(Replacements)));
            set => Bundle.SetString(Serializer.Serialize(value), nameof(Replacements));
        }

        public bool IsReset
        {
            // Reads false when no value was stored.
            get => Bundle.GetBool(default, nameof(IsReset));
            set => Bundle.SetBool(value, nameof(IsReset));
        }
    }
}
