using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Result of a cart rebuild, holding the new cart and any products that could not be kept.
    /// </summary>
    public class CartRebuildResult : ICartRebuildResult
    {
        /// <summary>
        /// Exposes the platform Cart directly through the interface, with no mapping step.
        /// </summary>
        ICart ICartRebuildResult.Cart => Cart;

        /// <summary>
        /// ToList takes a snapshot of the lost products; a null LostProducts reads as empty.
        /// </summary>
        IReadOnlyList<ICartProduct> ICartRebuildResult.LostProducts => LostProducts?.ToList<ICartProduct>() ?? new List<ICartProduct>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CartRebuildResult" /> class.
        /// </summary>
        public CartRebuildResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CartRebuildResult" /> class.
        /// </summary>
        public CartRebuildResult(Cart cart = null, IList<CartProduct> lostProducts = null)
        {
            Cart = cart;
            LostProducts = lostProducts;
        }

        /// <summary>
        /// The rebuilt cart.
        /// </summary>
        [JsonProperty(PropertyName = "cart")]
        public Cart Cart { get; set; }

        /// <summary>
        /// The products lost during the rebuild.
        /// </summary>
        [JsonProperty(PropertyName = "lostProducts")]
        public IList<CartProduct> LostProducts { get; set; }
    }
}
