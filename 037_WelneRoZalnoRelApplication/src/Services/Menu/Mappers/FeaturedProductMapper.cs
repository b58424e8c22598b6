/*
 * Maps a menu API featured product to the domain one, copying its id, name and image links.
 */
using System.Linq;
using DomainFeaturedProduct = WelneRo.ZalnoRel.Application.Domain.FeaturedProduct.FeaturedProduct;
using ApiFeaturedProduct = WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models.FeaturedProduct;

namespace WelneRo.ZalnoRel.Application.Services.Menu.Mappers
{
    /// <summary>
    /// Null images give null URLs, and null dietary tags give null restrictions rather than an
    /// empty list.
    /// </summary>
    public static class FeaturedProductMapper
    {
        /// <summary>
        /// The dietary restrictions shown for a featured product are its dietary tags.
        /// </summary>
        public static DomainFeaturedProduct ToDomain(ApiFeaturedProduct product) =>
            new DomainFeaturedProduct(product.Id)
            {
                Name = product.Name,
                ImageUrl = product.Images?.ImageUrl,
                ImageThumbnailUrl = product.Images?.ThumbnailUrl,
                DietaryRestrictions = product.DietaryTags?.Select(t => (string?)t).ToList()
            };
    }
}
