using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Details for creating a new cart from an existing order. 
    /// </summary>
    public class CreateCartFromOrder : ICreateCartFromOrderRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateCartFromOrder" /> class.
        /// </summary>
        public CreateCartFromOrder()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateCartFromOrder" /> class.
        /// </summary>
        /// <param name="orderId">The unique identifier of the order.</param>
        /// <param name="locationId">The unique identifier of the location this order was placed at.</param>
        public CreateCartFromOrder(string orderId, long locationId)
        {
            // OrderId is a string while LocationId is a long; both are required by this
            // constructor.
            OrderId = orderId;
            LocationId = locationId;
        }

        ///<summary>
        /// The order's unique identifier.
        /// </summary>
        /// <example>90839048923</example>
        [JsonProperty(PropertyName = "orderId")]
        public string OrderId { get; set; }
        
        ///<summary>
        /// The location's unique identifier.
        /// </summary>
        /// <example>90839048923</example>
        [JsonProperty(PropertyName = "locationId")]
        public long LocationId { get; set; }
    }
}
