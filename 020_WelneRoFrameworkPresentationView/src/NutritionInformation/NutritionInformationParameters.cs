/*
 * Carries the product, size, modifiers and child products used to open the nutrition screen. Every
 * value is kept as a string entry in the Bundle under its property name, and the lists are stored
 * as serialized text.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu.NutritionInformation;
using WelneRo.Framework.Infrastructure.Utils;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Presentation.Views.NutritionInformation
{
    public class NutritionInformationParameters : Parameters
    {
        public NutritionInformationParameters(string productId, string sizeId, IEnumerable<NutritionModifier>? modifiers = default, IEnumerable<NutritionInformationParameters>? childProducts = default)
        {
            ProductId = productId;
            SizeId = sizeId;
            // Null lists become empty lists, so after construction every Bundle entry holds
            // serialized text for the getters to read.
            Modifiers = modifiers?.ToList() ?? new List<NutritionModifier>();
            ChildProducts = childProducts?.ToList() ?? new List<NutritionInformationParameters>();
        }

        public string ProductId
        {
            get => Bundle.GetString(default, nameof(ProductId))!;
            set => Bundle.SetString(value, nameof(ProductId));
        }

        public string SizeId
        {
            get => Bundle.GetString(default, nameof(SizeId))!;
            set => Bundle.SetString(value, nameof(SizeId));
        }

        public List<NutritionModifier> Modifiers
        {
            // Each read deserializes a fresh list, so adding to the returned list changes nothing
            // stored; assign the list back to persist it.
            get => Serializer.Deserialize<List<NutritionModifier>>(Bundle.GetString(default, nameof(Modifiers))!)!;
            set => Bundle.SetString(Serializer.Serialize(value), nameof(Modifiers));
        }

        public List<NutritionInformationParameters> ChildProducts
        {
            get => Serializer.Deserialize<List<NutritionInformationParameters>>(Bundle.GetString(default, nameof(ChildProducts))!)!;
            set => Bundle.SetString(Serializer.Serialize(value), nameof(ChildProducts));
        }
    }
}
