/*
 * Maps platform product details to the core ProductDetails, converting images, labels, sizes,
 * availability and modifier groups through their own mappers and returning null for a null source.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    using System.Linq;

    using WelneRo.Framework.Client.Services.Platform.Menu;

    public static class ProductDetailsMapper
    {
        public static Core.Services.Menu.ProductDetails ToFramework(this IProductDetails productDetails)
        {
            if (productDetails == null)
            {
                return null;
            }

            // The arguments are positional and must follow the constructor's order, starting with
            // description; null label, size or group lists stay null, while extensions and
            // selected modifier ids pass through unchanged.
            return new Core.Services.Menu.ProductDetails(
                productDetails.Description,
                productDetails.Extensions,
                productDetails.Id,
                productDetails.Images.ToFramework(),
                productDetails.Name,
                productDetails.Tip,
                productDetails.Labels?.Select(LabelMapper.ToFramework).ToList(),
                productDetails.SelectedModifiersIds,
                productDetails.Sizes?.Select(ProductSizeMapper.ToFramework).ToList(),
                productDetails.Availability.ToFramework(),
                productDetails.ModifiersGroups?.Select(ModifiersGroupMapper.ToFramework).ToList());
        }
    }
}
