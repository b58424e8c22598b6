using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Result of a cart transfer, holding the new cart and the products left behind.
    /// </summary>
    public class CartTransferResult : ICartTransferResult
    {
        ICart ICartTransferResult.Cart
        {
            get => Cart;
            // The incoming framework cart is converted so that Cart always holds the platform
            // type.
            set => Cart = CartMapper.ToPlatform(value);
        }

        IList<ICartProduct> ICartTransferResult.ProductsNotTransferred
        {
            // The read copies into a new list, or gives null if ProductsNotTransferred is null.
            get => ProductsNotTransferred == null ? null : new List<ICartProduct>(ProductsNotTransferred);
            set
            {
                // A null input clears the list, so an unset value and an explicitly cleared one
                // look the same afterward.
                if (value == null)
                {
                    ProductsNotTransferred = null;
                }
                else
                {
                    var productsNotTransferred = new List<CartProduct>();
                    // Each product is mapped in order; duplicates are kept.
                    value.ToList().ForEach(product => productsNotTransferred.Add(CartProductMapper.ToPlatform(product)));
                    ProductsNotTransferred = productsNotTransferred;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CartTransferResult" /> class.
        /// </summary>
        public CartTransferResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CartTransferResult" /> class.
        /// </summary>
        public CartTransferResult(Cart cart = null, IList<CartProduct> productsNotTransferred = null)
        {
            Cart = cart;
            ProductsNotTransferred = productsNotTransferred;
        }

        /// <summary>
        /// The transferred cart.
        /// </summary>
        [JsonProperty(PropertyName = "cart")]
        public Cart Cart { get; set; }

        /// <summary>
        /// The products that could not be transferred.
        /// </summary>
        [JsonProperty(PropertyName = "productsNotTransferred")]
        public IList<CartProduct> ProductsNotTransferred { get; set; }
    }
}
