using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class ProductMapper
    {
        public static IReadOnlyList<OrderProduct> ToFramework(this IEnumerable<ICartProduct> products)
        {
            // ToList runs the lazy Select straight away, so the list is complete on return. A null
            // sequence throws ArgumentNullException.
            return products.Select(ToDomain).ToList();
        }

        public static OrderProduct ToDomain(this ICartProduct model)
        {
            if (model is null)
            {
                return null;
            }

            var orderProduct = new OrderProduct
            {
                ProductId = model.ProductId,
                CartProductId = model.CartProductId,
                Extensions = model.Extensions,
                Images = model.Images,
                Name = model.Name,
                Quantity = model.Quantity,
                Size = model.Size,
                TotalCost = model.TotalCost,
                SpecialInstructions = model.SpecialInstructions
            };

            // Child products and modifiers are assigned only when non-empty, so a null or empty
            // source list leaves OrderProduct's own initial value in place.
            if (model.ChildProducts?.Any() == true)
            {
                orderProduct.ChildProducts = model.ChildProducts;
            }

            if (model.Extensions?.Any() == true)
            {
                orderProduct.Extensions = model.Extensions;
            }

            if (model.Modifiers?.Any() == true)
            {
                orderProduct.Modifiers = model.Modifiers;
            }

            return orderProduct;
        }

        public static T ToPlatform<T>(this OrderProduct model) where T : ICartProduct, new()
        {
            // Only the identifiers, extensions, images, name, quantity, size and total cost are
            // copied. Special instructions, child products and modifiers are not carried over to
            // the platform model.
            var cartProduct = new T
            {
                ProductId = model.ProductId,
                CartProductId = model.CartProductId,
                Extensions = model.Extensions,
                Images = model.Images,
                Name = model.Name,
                Quantity = model.Quantity,
                Size = model.Size,
                TotalCost = model.TotalCost,
            };

            return cartProduct;
        }
    }
}
