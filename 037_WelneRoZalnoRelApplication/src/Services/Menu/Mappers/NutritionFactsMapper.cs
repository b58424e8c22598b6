/*
 * Builds a product's or a size's nutrition label as a list of items. ToItems takes the main facts,
 * nests the fat and carbohydrate detail facts under their totals, and appends the additional facts
 * at the top level. The hidden flag, calories and volume pass through unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.ZalnoRel.Application.Domain.NutritionFacts;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using Keys = WelneRo.ZalnoRel.Application.AppConstants.Constants.NutritionFactsKeys;

namespace WelneRo.ZalnoRel.Application.Services.Menu.Mappers
{
    /// <summary>
    /// The nutrition label of a product or of one of its sizes. Saturated and trans fat are shown
    /// under total fat, dietary fiber and sugar under total carbohydrates; the additional facts
    /// follow the main ones.
    /// </summary>
    public static class NutritionFactsMapper
    {
        /// <summary>
        /// Maps each parent key to its child keys; the flattened values decide which facts are kept
        /// out of the top level.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, string[]> ChildKeys = new Dictionary<string, string[]>
        {
            [Keys.TotalFat] = new[] { Keys.SaturatedFat, Keys.TransFat },
            [Keys.TotalCarbohydrates] = new[] { Keys.DietaryFibers, Keys.Sugars },
        };

        public static NutritionalFacts GetProductNutritionalFacts(Product product, bool hidden) =>
            new NutritionalFacts(hidden, product.Calories, product.Volume, ToItems(product.NutritionalFacts, product.AdditionalNutritionalFacts));

        public static NutritionalFacts GetSizeNutritionalFacts(Size size, bool hidden) =>
            new NutritionalFacts(hidden, size.Calories, size.Volume, ToItems(size.NutritionalFacts, size.AdditionalNutritionalFacts));

        private static IEnumerable<NutritionalFactsItem> ToItems(IList<NutritionalFact> facts, IList<NutritionalFact> additionalFacts)
        {
            var main = facts ?? new List<NutritionalFact>();
            var children = ChildKeys.Values.SelectMany(keys => keys).ToList();

            // Example: main facts TotalFat, SaturatedFat, Sodium and Sugars give TotalFat with the
            // child SaturatedFat, and Sodium with no children. Sugars appears nowhere, because its
            // parent TotalCarbohydrates is absent. Children keep their order from the main list. A
            // null key is looked up as empty text because Dictionary throws on a null key.
            return main
                .Where(fact => !children.Contains(fact.Key))
                .Select(fact => new NutritionalFactsItem(fact.Key, fact.Value, fact.Percentage,
                    ChildKeys.TryGetValue(fact.Key ?? string.Empty, out var childKeys)
                        ? main.Where(child => childKeys.Contains(child.Key)).Select(child => new NutritionalFactsItem(child.Key, child.Value, child.Percentage, hierarchyLevel: 1))
                        : null))
                .Concat((additionalFacts ?? new List<NutritionalFact>()).Select(fact => new NutritionalFactsItem(fact.Key, fact.Value, fact.Percentage)))
                .ToList();
        }
    }
}
