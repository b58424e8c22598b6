/*
 * Converts backend menu models into the framework's menu types. ToProductDetails builds a Product
 * and calls ToAvailability, ToModifiersGroup and ToSize for its parts. ToModifier maps nested
 * modifiers and groups by calling itself and ToModifiersGroup, so a tree of any depth is converted
 * in one call. Every collection is materialised with ToList, so results hold finished lists rather
 * than deferred queries that would redo the mapping on each enumeration.
 */
using System.Linq;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Menu;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Mitenex.Platform.Client.Services.Platform.Models;
using Availability = WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Availability;
using Label = WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Label;
using Product = WelneRo.Framework.Core.Services.Menu.Product;
using ProductDetails = WelneRo.Mitenex.Platform.Client.Services.Platform.Models.ProductDetails;

namespace WelneRo.Mitenex.Application.Services.Menu.Mappers
{
    public static class MenuItemMapper
    {
        public static Product ToProductDetails(this ProductDetails product)
        {
            // Availability, ModifiersGroups and Sizes must be non-null: ToAvailability
            // dereferences its argument, and Enumerable.Select throws ArgumentNullException on a
            // null source. A null Labels list is allowed and yields null.
            var result = new Product
            {
                Id = product.Id,
                Name = product.Name,
                Tip = product.Tip,
                Description = product.Description,
                Images = product.Images.ToFramework(),
                Labels = product.Labels?.Select(label => label.ToFramework()).ToList(),
                AdditionalInfo = product.Extensions,
                Availability = product.Availability.ToAvailability(),
                SelectedModifiersIds = product.SelectedModifiersIds,
                ModifierGroups = product.ModifiersGroups.Select(modifiersGroup => modifiersGroup.ToModifiersGroup()).ToList(),
                Sizes = product.Sizes.Select(size => size.ToSize()).ToList(),
                SupportsSpecialInstructions = product.SupportsSpecialInstructions,
            };
            return result;
        }

        /// <summary>
        /// Renames IsDefault to DefaultProperty; the size's Availability must be non-null for the
        /// same reason as on the product.
        /// </summary>
        public static Framework.Core.Services.Menu.ProductSize ToSize(this Platform.Client.Services.Platform.Models.ProductSize productSize)
        {
            return new Framework.Core.Services.Menu.ProductSize
            {
                Id = productSize.Id,
                Name = productSize.Name,
                Availability = productSize.Availability.ToAvailability(),
                Calories = productSize.Calories,
                Cost = productSize.Cost,
                DefaultProperty = productSize.IsDefault,
                Images = productSize.Images.ToFramework(),
                Volume = productSize.Volume,
            };
        }

        public static Framework.Core.Services.Menu.Modifier ToModifier(this Platform.Client.Services.Platform.Models.Modifier modifier)
        {
            // The id goes through the constructor while the other fields use initializers. Null
            // Modifiers or ModifierGroups stay null instead of becoming empty lists, and
            // Availability must be non-null.
            return new Framework.Core.Services.Menu.Modifier(modifier.Id)
            {
                Name = modifier.Name,
                Calories = modifier.Calories,
                Cost = modifier.Cost,
                Images = modifier.Images.ToFramework(),
                Modifiers = modifier.Modifiers?.Select(innerModifier => innerModifier.ToModifier()).ToList(),
                ModifierGroups = modifier.ModifierGroups?.Select(innerModifiersGroup => innerModifiersGroup.ToModifiersGroup()).ToList(),
                Availability = modifier.Availability.ToAvailability(),
                ProductSizeIds = modifier.ProductSizeIds,
                AdditionalInfo = modifier.Extensions,
            };
        }

        public static Framework.Core.Services.Menu.ModifiersGroup ToModifiersGroup(this Platform.Client.Services.Platform.Models.ModifiersGroup modifiersGroup)
        {
            // Delegates the whole group mapping to ToFramework.
            return modifiersGroup.ToFramework();
        }

        public static Framework.Core.Services.Menu.Availability ToAvailability(this Availability availability)
        {
            // A null argument throws NullReferenceException here, because the extension
            // dereferences it directly.
            return new Framework.Core.Services.Menu.Availability(availability.IsAvailable, availability.Description);
        }
        
        public static Framework.Core.Services.Menu.ModifiersConstraints ToModifiersConstraints(this Platform.Client.Services.Platform.Models.ModifiersConstraints modifiersConstraints)
        {
            // Copies both limits field by field without comparing them, so the framework object
            // holds exactly the backend's values.
            return new Framework.Core.Services.Menu.ModifiersConstraints
            {
                MaxChoices = modifiersConstraints.MaxChoices,
                MinChoices = modifiersConstraints.MinChoices
            };
        }
        
        public static Framework.Core.Services.Menu.ModifiersGroupConstraints ToModifiersGroupConstraints(this Platform.Client.Services.Platform.Models.ModifiersGroupConstraints modifiersGroupConstraints)
        {
            return new Framework.Core.Services.Menu.ModifiersGroupConstraints
            {
                MinSelects = modifiersGroupConstraints.MinSelects,
                MaxSelects = modifiersGroupConstraints.MaxSelects,
            };
        }
    }
}
