/*
 * Builds the platform Product for an order line from OrderProductModel. Each addition and
 * customization becomes an Option made of its option id and quantity. For each of the two lists,
 * the nested Model's list is used when it is not null, and the model's own list is used only
 * otherwise.
 */
using System.Collections.Generic;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using Product = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models.Product;
using Option = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models.Option;

namespace WelneRo.ZalnoRel.Application.Services.Order.Mappers
{
    /// <summary>
    /// List of mappers to convert model to platform product object.
    /// </summary>
    public static class OrderProductMappers
    {
        /// <summary>
        /// Converts order data to the platform product, the product returned will only
        /// contain information about the options selected by the customer.
        /// </summary>
        /// <param name="model">the OrderProductModel</param>
        /// <returns><see cref="Product"/></returns>
        public static Product ToProduct(this OrderProductModel model)
        {
            // A null model maps to null, not to an empty product.
            if (model == null)
            {
                return null;
            }

            // The nested model may be null. The null-conditional checks below then fall back to
            // the model's own lists.
            var favoriteProduct = model.Model;
            var additions = new List<Option>();

            // The fallback depends only on null. A nested list that exists but is empty yields no
            // additions, even if model.Additions has items.
            if (favoriteProduct?.Additions != null)
            {
                foreach (var addOn in favoriteProduct.Additions)
                {
                    additions.Add(new Option(addOn.OptionId, addOn.Quantity));
                }
            }
            else if (model.Additions != null)
            {
                foreach (var addOn in model.Additions)
                {
                    additions.Add(new Option(addOn.OptionId, addOn.Quantity));
                }
            }

            var customizations = new List<Option>();
            if (favoriteProduct?.Customizations != null)
            {
                foreach (var customization in favoriteProduct.Customizations)
                {
                    customizations.Add(new Option(customization.OptionId, customization.Quantity));
                }
            }
            else if (model.Customizations != null)
            {
                foreach (var customization in model.Customizations)
                {
                    customizations.Add(new Option(customization.OptionId, customization.Quantity));
                }
            }

            // A null Size gives a null size option id. The addition and customization lists are
            // never null, but they can be empty.
            return new Product(model.ProductId, model.Size?.OptionId, additions, customizations);
        }
    }
}
