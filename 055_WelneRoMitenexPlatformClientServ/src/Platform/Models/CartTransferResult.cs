using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Result of a cart transfer. It holds the new cart and the products that could not be moved.
    /// </summary>
    public class CartTransferResult : ICartTransferResult
    {
        ICart ICartTransferResult.Cart { get => Cart; set => Cart = CartMapper.ToPlatform(value); }
        /// <summary>
        /// Reading through the interface returns a new list, so edits to it do not change
        /// ProductsNotTransferred. A null ProductsNotTransferred reads as null.
        /// </summary>
        IList<ICartProduct> ICartTransferResult.ProductsNotTransferred { get => ProductsNotTransferred == null ? null : new List<ICartProduct>(ProductsNotTransferred); set => SetProductsNotTransferred(value); }

        /// <summary>
        /// Maps each interface product to a CartProduct. A null list stays null rather than
        /// becoming an empty list.
        /// </summary>
        private void SetProductsNotTransferred(IList<ICartProduct> value)
        {
            if (value == null)
            {
                ProductsNotTransferred = null;
            }
            else
            {
                var productsNotTransferred = new List<CartProduct>();
                // The ToList call copies the input first, so the mapping loop works on its own
                // copy of the caller's list.
                value.ToList().ForEach(product => productsNotTransferred.Add(CartProductMapper.ToPlatform(product)));
                ProductsNotTransferred = productsNotTransferred;
            }
        }

        /// <summary>
        /// Initializes a new instance of the CartTransferResult class.
        /// </summary>
        public CartTransferResult() { }

        /// <summary>
        /// Initializes a new instance of the CartTransferResult class.
        /// </summary>
        public CartTransferResult(Cart cart = default(Cart), IList<CartProduct> productsNotTransferred = default(IList<CartProduct>))
        {
            Cart = cart;
            ProductsNotTransferred = productsNotTransferred;
        }

        /// <summary>
        /// Gets or sets the cart being transfered.
        /// This is a new cart for the new location that contains all products
        /// and rewards that were transfered.
        /// </summary>
        [JsonProperty(PropertyName = "cart")]
        public Cart Cart { get; set; }

        /// <summary>
        /// Gets or sets the products that were not transferred.
        /// </summary>
        [JsonProperty(PropertyName = "productsNotTransferred")]
        public IList<CartProduct> ProductsNotTransferred { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A missing cart is allowed, and only a present cart is validated.
            if (Cart != null)
            {
                Cart.Validate();
            }
        }
    }
}
