using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Cart from order result
    /// </summary>
    public class CartFromOrderResult : ICartFromOrderResult
    {
        /// <summary>
        /// Initializes a new instance of the CartFromOrderResult class.
        /// </summary>
        public CartFromOrderResult() { }

        /// <summary>
        /// Initializes a new instance of the CartFromOrderResult class.
        /// </summary>
        /// <param name="cart">Cart</param>
        /// <param name="failedToReorderProducts">Failed to reorder products</param>
        public CartFromOrderResult(Cart cart = default, IList<OrderProductShort> failedToReorderProducts = default)
        {
            // Both values are stored as given, with no copying.
            Cart = cart;
            FailedToReorderProducts = failedToReorderProducts;
        }

        /// <summary>
        /// Gets or sets cart
        /// </summary>
        [JsonProperty(PropertyName = "cart")]
        public Cart Cart { get; set; }

        /// <summary>
        /// Gets or sets failed to reorder products
        /// </summary>
        [JsonProperty(PropertyName = "failedToReorderProducts")]
        public IList<OrderProductShort> FailedToReorderProducts { get; set; }


        /// <summary>
        /// This returns the Cart reference itself with no copy, so a null Cart stays null.
        /// </summary>
        ICart ICartFromOrderResult.Cart => this.Cart; // Important, interface is member of class, so cast should be OK now

        /// <summary>
        /// A null list gives an empty collection, which means callers can read an empty result as
        /// "every product was reordered". The cast holds because OrderProductShort implements
        /// IOrderProductShort.
        /// </summary>
        IReadOnlyCollection<IOrderProductShort> ICartFromOrderResult.FailedToReorderProducts => this.FailedToReorderProducts?.Cast<IOrderProductShort>().ToList() ?? new List<IOrderProductShort>(); // Important, interface is member of class, so cast should be OK now
    }
}
