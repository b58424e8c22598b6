/*
 * Converts favorite products between three shapes: the profile service's product, the app's order
 * product and the domain FavoriteProduct. Each conversion copies the product id, the size, and the
 * id and quantity of every addition and customization, and drops everything else.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.ZalnoRel.Application.Domain.FavoriteProduct;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using ProfileOption = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models.Option;
using ProfileProduct = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models.Product;

namespace WelneRo.ZalnoRel.Application.Services.Menu.Mappers
{
    /// <summary>
    /// A favorite is the product with its size, additions and customizations; these mappings
    /// carry exactly those between the profile API, the order models and the domain.
    /// </summary>
    public static class FavoriteProductMappers
    {
        /// <summary>
        /// Null option lists from the profile stay null in the domain object.
        /// </summary>
        public static FavoriteProduct ToDomain(this ProfileProduct product) =>
            new FavoriteProduct(product.Id, product.Size)
            {
                Additions = ToDomain(product.Additions),
                Customizations = ToDomain(product.Customizations)
            };

        /// <summary>
        /// Unlike the others, this is not an extension method. It enumerates Additions and
        /// Customizations directly, so both must be non-null.
        /// </summary>
        public static ProfileProduct ToDTO(FavoriteProduct product) =>
            new ProfileProduct(
                product.Id,
                product.Size,
                product.Additions.Select(o => new ProfileOption(o.OptionId, o.Quantity)).ToList(),
                product.Customizations.Select(o => new ProfileOption(o.OptionId, o.Quantity)).ToList());

        /// <summary>
        /// The order model's size is an option, so its option id becomes the favorite's size; no
        /// size gives a null size.
        /// </summary>
        public static FavoriteProduct ToFavoriteProduct(this OrderProductModel product) =>
            new FavoriteProduct(product.ProductId, product.Size?.OptionId)
            {
                Additions = product.Additions?.Select(o => new Option(o.OptionId, o.Quantity)).ToList(),
                Customizations = product.Customizations?.Select(o => new Option(o.OptionId, o.Quantity)).ToList()
            };

        private static IList<Option> ToDomain(IEnumerable<ProfileOption> options) =>
            options?.Select(o => new Option(o.OptionId, o.Quantity)).ToList();
    }
}
