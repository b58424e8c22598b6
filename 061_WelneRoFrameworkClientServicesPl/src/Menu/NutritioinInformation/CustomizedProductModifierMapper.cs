/*
 * Converts nutrition modifiers, which carry only a ModifierId, into the framework
 * NutritionModifier and into a caller-chosen platform type T.
 */
using WelneRo.Framework.Core.Services.Menu.NutritionInformation;

namespace WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation
{
    public static class CustomizedProductModifierMapper
    {
        public static NutritionModifier ToFramework(this ICustomizedProductModifier customizedProductModifier)
        {
            // A null source returns null.
            if (customizedProductModifier is null)
            {
                return null;
            }

            return new NutritionModifier
            {
                ModifierId = customizedProductModifier.ModifierId
            };
        }

        /// <summary>
        /// Two ToPlatform overloads exist so that both interface-typed modifiers and framework
        /// NutritionModifier values can become T; the compiler picks one by the source's static
        /// type.
        /// </summary>
        public static T ToPlatform<T>(this ICustomizedProductModifier customizedProductModifier)
            where T : ICustomizedProductModifier, new()
        {
            return new T
            {
                ModifierId = customizedProductModifier.ModifierId
            };
        }

        public static T ToPlatform<T>(this NutritionModifier nutritionModifier)
            where T : ICustomizedProductModifier, new()
        {
            return new T
            {
                ModifierId = nutritionModifier.ModifierId
            };
        }
    }
}
