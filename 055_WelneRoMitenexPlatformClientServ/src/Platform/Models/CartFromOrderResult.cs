/*
 * Carries the result of turning an order into a cart: the resulting Cart and the products that
 * could not be reordered. Through ICartFromOrderResult the cart is seen as ICart, and the failed
 * products arrive as a new list that is never null.
 */
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models {

    using System.Collections.Generic;
    using System.Linq;
    using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
    using Newtonsoft.Json;

    public class CartFromOrderResult: ICartFromOrderResult
    {
        /// Interface members
        ICart ICartFromOrderResult.Cart => Cart;

        /// Interface members
        IReadOnlyCollection<IOrderProductShort> ICartFromOrderResult.FailedToReorderProducts
        {
            // A null FailedToReorderProducts becomes an empty list. Otherwise each item is cast to
            // IOrderProductShort and copied, so callers cannot change the stored list.
            get => FailedToReorderProducts?.Cast<IOrderProductShort>()?.ToList() ?? new List<IOrderProductShort>();
        }

        public CartFromOrderResult()
        {
        }

        public CartFromOrderResult(Cart cart = null, IList<OrderProductShort> failedToReorderProducts = null)
        {
            Cart = cart;
            FailedToReorderProducts = failedToReorderProducts;
        }

        [JsonProperty(PropertyName = "cart")]
        public Cart Cart { get; set; }

        [JsonProperty(PropertyName = "failedToReorderProducts")]
        public IList<OrderProductShort> FailedToReorderProducts { get; set; }

        /// <summary>
        /// Cart may be null, and only a present cart is validated.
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
