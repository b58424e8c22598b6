/*
 * Turns product add or update requests into the caller's platform product type. The two framework
 * overloads copy the scalar fields and snapshot Customizations into a new list as Modifiers. They
 * also recurse into child products, so the whole product tree becomes objects of the same type T.
 * The overload that takes a platform product copies its fields and reuses its collections.
 */
using System.Linq;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class AddUpdateProductRequestMapper
    {
        public static T ToPlatform<T>(this AddProductRequest productRequest) where T : IAddUpdateProduct, new()
        {
            // A null Customizations or ChildProducts leaves Modifiers or ChildProducts null. For
            // example, a combo with two children yields a T whose ChildProducts list holds two T
            // objects, each mapped the same way.
            return new T
            {
                ProductId = productRequest.ProductId,
                Name = productRequest.Name,
                Quantity = productRequest.Quantity,
                SizeId = productRequest.SizeId,
                Modifiers = productRequest.Customizations?.ToList(),
                ChildProducts = productRequest.ChildProducts?.Select<AddProductRequest, IAddUpdateProduct>(x => x.ToPlatform<T>()).ToList(),
                SpecialInstructions = productRequest.SpecialInstructions
            };
        }

        public static T ToPlatform<T>(this AddUpdateProductRequest productRequest) where T : IAddUpdateProduct, new()
        {
            var result = new T
            {
                ProductId = productRequest.ProductId,
                Name = productRequest.Name,
                Quantity = productRequest.Quantity,
                SizeId = productRequest.SizeId,
                Modifiers = productRequest.Customizations?.ToList(),
                SpecialInstructions = productRequest.SpecialInstructions,
            };

            // Unlike the AddProductRequest overload, ChildProducts is assigned only when the
            // source has children. When it has none, ChildProducts keeps the value that T's
            // parameterless constructor gives it.
            if (productRequest.ChildProducts != null)
            {
                result.ChildProducts = productRequest.ChildProducts.Select<AddUpdateProductRequest, IAddUpdateProduct>(x => x.ToPlatform<T>()).ToList();
            }

            return result;
        }

        public static T ToPlatform<T>(this IAddUpdateProduct productRequest) where T : IAddUpdateProduct, new()
        {
            // ChildProducts and Modifiers are assigned rather than rebuilt, so the new object
            // refers to the source's own collections.
            return new T
            {
                ProductId = productRequest.ProductId,
                Name = productRequest.Name,
                Quantity = productRequest.Quantity,
                SizeId = productRequest.SizeId,
                ChildProducts = productRequest.ChildProducts,
                Modifiers = productRequest.Modifiers,
                SpecialInstructions = productRequest.SpecialInstructions,
            };
        }
    }
}
