/*
 * Converts platform nutritional info into the framework NutritionalInfo, keeping the name and
 * mapping every fact.
 */
using System.Linq;
using WelneRo.Framework.Core.Services.Menu.NutritionInformation;

namespace WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation
{
    public static class NutritionalInfoMapper
    {
        public static NutritionalInfo ToFramework(this INutritionalInfo nutritionalInfo)
        {
            if (nutritionalInfo is null)
            {
                return null;
            }

            // Each fact goes through ToFramework, so a list of 4 facts yields a list of 4 in the
            // same order.
            return new NutritionalInfo
            {
                Name = nutritionalInfo.Name,
                NutritionalFacts = nutritionalInfo.NutritionalFacts.Select(x => x.ToFramework()).ToList()
            };
        }
    }
}
