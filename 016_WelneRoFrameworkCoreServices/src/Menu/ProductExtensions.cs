using System.Linq;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Способ обработки информации об элементе меню
    /// </summary>
    public static class ProductExtensions
    {
        /// <summary>
        /// Преобразовать информацию об элементе (продукте) меню в модификатор
        /// </summary>
        /// <param name="product">Продукт</param>
        public static Modifier ToModifier(this Product product)
        {
            return new Modifier(product.Id)
            {
                Name = product.Name,
                Images = product.Images,
                AdditionalInfo = product.AdditionalInfo,
                Cost = product.Sizes.FirstOrDefault(x => x.DefaultProperty)?.Cost
                       ?? product.Sizes.FirstOrDefault()?.Cost,
                Calories = product.Sizes.FirstOrDefault(x => x.DefaultProperty)?.Calories
                           ?? product.Sizes.FirstOrDefault()?.Calories,
                Availability = product.Availability,
                ModifierGroups = product.ModifierGroups,
                Modifiers = product.IncludedModifiers,
                ProductSizeIds = product.Sizes.Select(x => x.Id).ToList(),
            };
        }

        /// <summary>
        /// Получить модификатор по идентификатору
        /// </summary>
        /// <param name="product">Продукт</param>
        /// <param name="modifierId">Идентификатор</param>
        public static Modifier GetModifier(this Product product, string modifierId)
        {
            // Only modifier groups are searched; included modifiers directly on the product are
            // not.
            var modifiersGroups = product.ModifierGroups.Select(x => x.GetModifier(modifierId));
            var modifier = modifiersGroups.FirstOrDefault(x => x != null);

            return modifier;
        }

        /// <summary>
        /// Получает url с информацией о пищевой ценности.
        /// </summary>
        /// <param name="product">Продукт.</param>
        /// <returns>Url с информацией о пищевой ценности.</returns>
        public static string GetNutritionFactsUrl(this Product product)
        {
            // A missing link gives an empty string rather than null, so callers test for
            // emptiness. A null AdditionalInfo throws.
            if (product.AdditionalInfo.TryGetValue("nutritionurl", out var url))
            {
                return url;
            }

            return string.Empty;
        }
    }
}
