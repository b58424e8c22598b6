using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Turns a cart product seen through the framework's interface back into the platform model,
    /// in the same way as <see cref="CartMapper"/>. Null gives null.
    /// </summary>
    public static class CartProductMapper
    {
        public static CartProduct ToPlatform(this ICartProduct cartProduct)
        {
            if (cartProduct == null || cartProduct is CartProduct)
            {
                return (CartProduct)cartProduct;
            }

            var result = new CartProduct();
            ICartProduct target = result;

            target.BaseCost = cartProduct.BaseCost;
            target.CartProductId = cartProduct.CartProductId;
            target.Extensions = cartProduct.Extensions;
            target.Images = cartProduct.Images;
            target.Name = cartProduct.Name;
            target.ProductId = cartProduct.ProductId;
            target.Quantity = cartProduct.Quantity;
            target.Size = cartProduct.Size;
            target.TotalCost = cartProduct.TotalCost;
            target.Modifiers = cartProduct.Modifiers;
            target.ChildProducts = cartProduct.ChildProducts;

            return result;
        }
    }
}
