namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Маппер <see cref="ProductDetails"/> в <see cref="Product"/>
    /// </summary>
    public static class ProductDetailsMapper
    {
        /// <summary>
        /// Маппинг информации о пункте меню в <see cref="Product"/>
        /// </summary>
        /// <param name="productDetails">Информация о пункте меню</param>
        public static Product ToProduct(this ProductDetails productDetails)
        {
            // Null input gives null, so callers must handle a missing product.
            if (productDetails == null)
            {
                return null;
            }

            // Cost and Calories are not copied here; they remain unset on the result. The
            // collections are shared by reference with the source.
            return new Product
            {
                Id = productDetails.Id,
                Name = productDetails.Name,
                Tip = productDetails.Tip,
                Description = productDetails.Description,
                Images = productDetails.Images,
                AdditionalInfo = productDetails.Extensions,
                Availability = productDetails.Availability,
                SelectedModifiersIds = productDetails.SelectedModifiersIds,
                ModifierGroups = productDetails.ModifiersGroups,
                Sizes = productDetails.Sizes,
            };
        }
    }
}
