/*
 * Copies a nutritional fact's key, percentage, unit and value between the platform interface and
 * the framework NutritionalFact.
 */
using WelneRo.Framework.Core.Services.Menu.NutritionInformation;

namespace WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation
{
    public static class NutritionalFactMapper
    {
        public static NutritionalFact ToFramework(this INutritionalFact nutritionalFact)
        {
            // A null fact maps to null, so a null entry in a list stays a null entry.
            if (nutritionalFact is null)
            {
                return null;
            }

            return new NutritionalFact 
            {
                Key = nutritionalFact.Key,
                Percentage = nutritionalFact.Percentage,
                Unit = nutritionalFact.Unit,
                Value = nutritionalFact.Value
            };
        }

        public static T ToPlatform<T>(this INutritionalFact nutritionalFact) 
            where T : INutritionalFact, new()
        {
            // T may be any type implementing INutritionalFact with a parameterless constructor;
            // the source must be non-null.
            return new T()
            {
                Key = nutritionalFact.Key,
                Percentage = nutritionalFact.Percentage,
                Unit = nutritionalFact.Unit,
                Value = nutritionalFact.Value
            };
        }
    }
}
