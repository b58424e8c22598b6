/*
 * Carries the result of rebuilding a cart: the new Cart and the products lost along the way.
 * Through ICartRebuildResult the cart is seen as ICart, and the lost products arrive as a new list
 * typed as IReadOnlyList. That list is empty when none were recorded, so callers need not check
 * for null.
 */
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models {

    using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;

    public class CartRebuildResult: ICartRebuildResult
    {

        /// Interface members
        ICart ICartRebuildResult.Cart => Cart;

        /// Interface members
        IReadOnlyList<ICartProduct> ICartRebuildResult.LostProducts => LostProducts?.ToList<ICartProduct>() ?? new List<ICartProduct>();

        public CartRebuildResult()
        {
        }

        public CartRebuildResult(Cart cart = null, IList<CartProduct> lostProducts = null)
        {
            Cart = cart;
            LostProducts = lostProducts;
        }

        [JsonProperty(PropertyName = "cart")]
        public Cart Cart { get; set; }

        [JsonProperty(PropertyName = "lostProducts")]
        public IList<CartProduct> LostProducts { get; set; }

        /// <summary>
        /// A missing Cart passes, and a present one must pass Cart.Validate.
        /// </summary>
        public virtual void Validate()
        {
            if (Cart != null)
            {
                Cart.Validate();
            }
        }
    }
}
