/*
 * Builds a read-only nutrition label. Fixed captions come from localized resources, the calorie
 * and size lines are filled into resource templates, and the nutrient rows are copied into a list
 * once at construction. Nothing changes after the constructor runs.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Application.Domain.NutritionFacts
{
    public class NutritionalFacts
    {
        public NutritionalFacts(bool hidden, double calories, string volume = null, IEnumerable<NutritionalFactsItem> nutritionFacts = null)
        {
            Hidden = hidden;
            Title = Strings.NutritionFacts_Title_Text;
            SubTitle = Strings.NutritionFacts_SubTitle_Text;
            Description = Strings.NutritionFacts_Description_Text;
            CaloriesTotal = string.Format(Strings.NutritionFacts_CaloriesTemplate, calories);
            // A null, empty or whitespace volume leaves PerSize null rather than a half-filled
            // template line.
            PerSize = string.IsNullOrWhiteSpace(volume) ? null : string.Format(Strings.NutritionFacts_SizeTemplate, volume);
            DailyValue = Strings.NutritionFacts_DailyValue_Text;
            // A null sequence yields an empty list, so Items is never null.
            Items = (nutritionFacts?.ToList()) ?? new List<NutritionalFactsItem>();
            NoteSign = Strings.NutritionFacts_NoteSign_Text;
        }

        public bool Hidden { get; }

        public IReadOnlyCollection<NutritionalFactsItem> Items { get; }

        public string Title { get; }

        public string SubTitle { get; }

        public string Description { get; }

        public string CaloriesTotal { get; }

        public string PerSize { get; }

        public string DailyValue { get; }

        public string NoteSign { get; }
    }
}
