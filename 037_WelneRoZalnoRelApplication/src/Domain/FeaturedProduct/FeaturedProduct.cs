/*
 * Featured product record with a fixed Id and settable name, image URLs and dietary-restriction
 * list. FeaturedProductMapper produces it and FeaturedProductsRepository caches it.
 */
using System.Collections.Generic;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;

namespace WelneRo.ZalnoRel.Application.Domain.FeaturedProduct
{
    public class FeaturedProduct
    {
        private List<string?> _dietaryRestrictions;

        public FeaturedProduct(long id)
        {
            Id = id;
        }

        public long Id { get; }
        public string? Name { get; set; }
        public string? ImageUrl { get; set; }
        public string? ImageThumbnailUrl { get; set; }
        public List<string?>? DietaryRestrictions
        {
            // Never returns null despite the nullable type: a missing list, including one set to
            // null, is replaced by an empty one when read.
            get
            {
                if (_dietaryRestrictions == null)
                {
                    _dietaryRestrictions = new List<string?>();
                }

                return _dietaryRestrictions;
            }
            set => _dietaryRestrictions = value;
        }
    }
}
