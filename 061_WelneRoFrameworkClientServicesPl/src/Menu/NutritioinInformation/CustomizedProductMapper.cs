/*
 * Builds platform customized-product objects for nutrition lookups, with the product and modifier
 * classes chosen by the caller. One overload copies an existing customized product. The other
 * converts a GetNutritionInformationRequest, turning each modifier into TModifier and each child
 * product into TProduct through the same two-type-argument conversion.
 */
using System.Linq;
using WelneRo.Framework.Core.Services.Menu.NutritionInformation;

namespace WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation
{
    public static class CustomizedProductMapper
    {
        public static T ToPlatform<T>(this ICustomizedProduct customizedProduct)
            where T : ICustomizedProduct,
            new()
        {
            // Modifiers and ChildProducts are assigned as they are, not converted element by
            // element.
            return new T
            {
                ProductId = customizedProduct.ProductId,
                SizeId = customizedProduct.SizeId,
                Modifiers = customizedProduct.Modifiers,
                ChildProducts = customizedProduct.ChildProducts
            };
        }

        public static TProduct ToPlatform<TProduct, TModifier>(this GetNutritionInformationRequest getNutritionInformationRequest)
            where TProduct : ICustomizedProduct, new()
            where TModifier : ICustomizedProductModifier, new()
        {
            // A null request yields default, which is null for class types; null Modifiers or
            // ChildProducts lists stay null.
            if (getNutritionInformationRequest == null)
            {
                return default;
            }

            return new TProduct
            {
                ProductId = getNutritionInformationRequest.ProductId,
                SizeId = getNutritionInformationRequest.SizeId,
                Modifiers = getNutritionInformationRequest.Modifiers?.Select(x => (ICustomizedProductModifier)x.ToPlatform<TModifier>()).ToList(),
                ChildProducts = getNutritionInformationRequest.ChildProducts?.Select(x => (ICustomizedProduct)x.ToPlatform<TProduct, TModifier>()).ToList()
            };
        }
    }
}
