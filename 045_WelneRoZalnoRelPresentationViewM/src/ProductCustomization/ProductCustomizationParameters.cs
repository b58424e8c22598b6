/*
 * Carries the product, earlier ingredient replacements and the user's dietary restrictions into
 * the product customization screen. Each value is serialized to a string and kept in the framework
 * Bundle under its property name. Every read deserializes that string again.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System.Collections.Generic;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization
{
    public class ProductCustomizationParameters : Parameters
    {
        public ProductCustomizationParameters(
            Product product,
            Dictionary<string, string> replacedIngredients = null,
            IList<string> userDietaryRestrictions = null)
        {
            Product = product;
            // Replacements are written only when supplied, so the Bundle holds no Replacements
            // entry when the argument is null.
            if (replacedIngredients != null)
            {
                Replacements = replacedIngredients;
            }

            // A null restriction list is stored as an empty list instead.
            UserDietaryRestrictions = userDietaryRestrictions ?? new List<string>();
        }

        public Product Product
        {
            get => Serializer.Deserialize<Product>(Bundle.GetString(default(string), nameof(Product)));
            set => Bundle.SetString(Serializer.Serialize(value), nameof(Product));
        }

        public Dictionary<string, string> Replacements
        {
            get => Serializer.Deserialize<Dictionary<string, string>>(Bundle.GetString(default(string), nameof(Replacements)));
            set => Bundle.SetString(Serializer.Serialize(value), nameof(Replacements));
        }

        public IList<string> UserDietaryRestrictions
        {
            get => Serializer.Deserialize<IList<string>>(Bundle.GetString(default(string), nameof(UserDietaryRestrictions)));
            set => Bundle.SetString(Serializer.Serialize(value), nameof(UserDietaryRestrictions));
        }
    }
}
