/*
 * Defines the data used for a nutrition lookup. The request holds product, size, modifier ids and
 * nested child requests. The result is a list of named entries, each with its own list of facts.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Menu.NutritionInformation
{
    public class GetNutritionInformationRequest
    {
        public GetNutritionInformationRequest(string productId, string sizeId, IEnumerable<NutritionModifier> modifiers, IEnumerable<GetNutritionInformationRequest> childProducts)
        {
            ProductId = productId;
            SizeId = sizeId;
            // Null modifier or child sequences become empty lists, so later code can enumerate
            // them without null checks; non-null sequences are copied to lists.
            Modifiers = modifiers?.ToList() ?? new List<NutritionModifier>();
            ChildProducts = childProducts?.ToList() ?? new List<GetNutritionInformationRequest>();
        }

        public string ProductId { get; }

        public string SizeId { get; }

        public IReadOnlyCollection<NutritionModifier> Modifiers { get; set; }

        public IReadOnlyCollection<GetNutritionInformationRequest> ChildProducts { get; set; }
    }

    public class NutritionalFact
    {
        public string Key { get; set; }

        /// <summary>
        /// Nullable, so a fact can come without a percentage.
        /// </summary>
        public double? Percentage { get; set; }

        public string Unit { get; set; }

        public string Value { get; set; }

    }

    public class NutritionalInfo
    {
        public string Name { get; set; }

        public IReadOnlyCollection<NutritionalFact> NutritionalFacts { get; set; }

    }

    public class NutritionModifier
    {
        public string ModifierId { get; set; }
    }
}
