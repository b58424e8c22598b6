namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// The result of a cart transfer.
    /// </summary>
    public class CartTransferResult
    {
        /// <summary>
        /// Initializes a new instance of the CartTransferResult class.
        /// </summary>
        public CartTransferResult()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the CartTransferResult class.
        /// </summary>
        public CartTransferResult(Cart cart = default(Cart), IList<string> productsNotTransferred = default(IList<string>))
        {
            // Both values are stored as given. Check ProductsNotTransferred even when Cart is
            // present, because a transfer can succeed while dropping some items.
            Cart = cart;
            ProductsNotTransferred = productsNotTransferred;
        }
    
        /// <summary>
        /// Gets or sets the transferred cart.
        /// </summary>
        [JsonProperty(PropertyName = "cart")]
        public Cart Cart { get; set; }
    
        /// <summary>
        /// Gets or sets the products that were not transferred.
        /// </summary>
        [JsonProperty(PropertyName = "productsNotTransferred")]
        public IList<string> ProductsNotTransferred { get; set; }
    }
}
