/*
 * Converts the platform client's menu models into the application's own menu types through
 * extension methods. ToProductDetails is the entry point: it hands sizes to ToSize, groups to
 * ToModifiersGroup, and options and default modifiers to ToModifier. ToModifier and
 * ToModifiersGroup call each other to follow nested modifier trees as deep as the source data
 * goes. Missing collections on a product or group become empty lists, but on a modifier they stay
 * null. A missing availability always maps to not available.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services;
using WelneRo.Framework.Core.Services.Menu;
using ModifiersConstraints = WelneRo.Framework.Core.Services.Menu.ModifiersConstraints;

namespace WelneRo.BrilaRex.Application.Services.Menu.Mappers
{
    public static class MenuItemMapper
    {
        public static Images ToProductImages(this Platform.Client.Services.Platform.Models.Images productImages)
        {
            return new Images
            {
                HeroUrl = productImages.HeroUrl,
                ImageUrl = productImages.DefaultUrl,
                ThumbnailUrl = productImages.ThumbnailUrl
            };
        }
        
        /// <summary>
        /// The product itself is read without a null check, so a null product throws. Every nested
        /// collection is rebuilt with ToList, which gives the result its own lists.
        /// DefaultModifiers lands in IncludedModifiers, and Extensions in AdditionalInfo.
        /// </summary>
        public static Product ToProductDetails(this Platform.Client.Services.Platform.Models.ProductDetails product)
        {
            var item = new Product
            {
                Id = product.Id,
                Name = product.Name,
                Description = product.Description,
                Images = product.Images?.ToProductImages(),
                Sizes = product.Sizes?.Select(ToSize).ToList() ?? new List<ProductSize>(),
                SelectedModifiersIds = product.SelectedModifiersIds?.ToList() ?? new List<string>(),
                ModifierGroups = product.ModifiersGroups?.Select(ToModifiersGroup).ToList() ?? new List<ModifiersGroup>(),
                Options = product.Options?.Select(ToModifier).ToList() ?? new List<Modifier>(),
                IncludedModifiers = product.DefaultModifiers?.Select(ToModifier).ToList() ?? new List<Modifier>(),
                Availability = ToAvailability(product.Availability),
                AdditionalInfo = product.Extensions,
                Tags = product.Tags
            };

            // only one size is available for some menu items
            if (item.Sizes.Count == 1)
            {
                // Sizes cannot be null here because of the empty-list fallback above. With exactly
                // one size, for example cost 3.50, that cost and calories are lifted onto the
                // product. With zero or several sizes, Cost and Calories keep whatever Product
                // starts with.
                ProductSize size = item.Sizes.First();
                item.Cost = size.Cost;
                item.Calories = size.Calories;
            }

            return item;
        }

        public static ProductSize ToSize(this Platform.Client.Services.Platform.Models.ProductSize productSize)
        {
            // IsDefault is carried into DefaultProperty, and availability goes through the same
            // null-tolerant mapping as products.
            return new ProductSize
            {
                Id = productSize.Id,
                Images = productSize.Images?.ToProductImages(),
                Name = productSize.Name,
                Calories = productSize.Calories,
                Cost = productSize.Cost,
                Volume = productSize.Volume,
                DefaultProperty = productSize.IsDefault,
                Availability =ToAvailability(productSize.Availability)
            };
        }

        public static ModifiersGroup ToModifiersGroup(this Platform.Client.Services.Platform.Models.ModifiersGroup modifiersGroup)
        {
            return new ModifiersGroup
            {
                Name = modifiersGroup.Name,
                Constraints = modifiersGroup.Constraints?.ToModifierConstraints(),
                Modifiers = modifiersGroup.Modifiers?.Select(ToModifier).ToList() ?? new List<Modifier>(),
                ProductSizeIds = modifiersGroup.ProductSizeIds?.ToList() ?? new List<string>(),
                Availability = ToAvailability(modifiersGroup.Availability)
            };
        }

        public static Modifier ToModifier(this Platform.Client.Services.Platform.Models.Modifier modifier)
        {
            // Unlike products and groups, missing Modifiers, ProductSizeIds and ModifierGroups
            // stay null here, so callers must check them before use. Nested groups recurse through
            // ToModifiersGroup, which maps their modifiers back through this method.
            return new Modifier(modifier.Id)
            {
                Name = modifier.Name,
                Calories = modifier.Calories,
                Cost = modifier.Cost,
                Images = modifier.Images?.ToModifierImage(),
                AdditionalInfo = modifier.Extensions,
                Constraints = modifier.Constraints?.ToModifierConstraints(),
                Modifiers = modifier.Modifiers?.Select(ToModifier).ToList(),
                ProductSizeIds = modifier.ProductSizeIds?.ToList(),
                ModifierGroups = modifier.ModifiersGroups?.Select(ToModifiersGroup).ToList(),
                Availability = ToAvailability(modifier.Availability)
            };
        }

        public static Images ToModifierImage(this Platform.Client.Services.Platform.Models.Images images)
        {
            // Maps fields the same way as ToProductImages, with DefaultUrl becoming ImageUrl.
            return new Images
            {
                HeroUrl = images.HeroUrl,
                ImageUrl = images.DefaultUrl,
                ThumbnailUrl = images.ThumbnailUrl,
            };
        }

        public static ModifiersConstraints ToModifierConstraints(this Platform.Client.Services.Platform.Models.ModifiersConstraints constraints)
        {
            // Min and max choices are copied as given, with no check that min is at most max.
            return new ModifiersConstraints
            {
                MinChoices = constraints.MinChoices,
                MaxChoices = constraints.MaxChoices
            };
        }
        
        public static ModifiersGroupConstraints ToModifierConstraints(this Platform.Client.Services.Platform.Models.ModifiersGroupConstraints constraints)
        {
            // This overload shares its name with the one above, and the compiler picks between
            // them by the source constraint type.
            return new ModifiersGroupConstraints
            {
                MinSelects = constraints.MinSelects,
                MaxSelects = constraints.MaxSelects
            };
        }

        public static Availability ToAvailability(this Platform.Client.Services.Platform.Models.Availability availability)
        {
            // Called in static form, so a null argument reaches this body. A null source gives
            // Availability(false, null), and IsAvailable true gives Availability(true, null). The
            // second argument is always null.
            return new Availability(availability?.IsAvailable ?? false, null);
        }
    }
}
