/*
 * Holds one nutrient row and its nested sub-rows, and renders the whole subtree as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.ZalnoRel.Application.Domain.NutritionFacts
{
    public class NutritionalFactsItem
    {
        public NutritionalFactsItem(string name, string mass, string percent, IEnumerable<NutritionalFactsItem> children = null, int hierarchyLevel = 0)
        {
            Name = name;
            Mass = mass;
            Percent = percent;
            // Null children become an empty list, which DisplayName relies on when it calls Any.
            Children = (children?.ToList()) ?? new List<NutritionalFactsItem>();
            HierarchyLevel = hierarchyLevel;
        }

        public string Name { get; }

        public string Mass { get; }

        public string Percent { get; }

        public IReadOnlyCollection<NutritionalFactsItem> Children { get; }

        public int HierarchyLevel { get; }

        /// <summary>
        /// Recursive: each child's subtree follows on new lines, e.g. "Fat 8g 10%" then "Saturated
        /// 3g 15%". HierarchyLevel does not affect the text.
        /// </summary>
        public string DisplayName => Name + " " + Mass + " " + Percent + (Children.Any() ? Environment.NewLine + string.Join(Environment.NewLine, Children.Select(a => a.DisplayName)) : string.Empty);
    }
}
