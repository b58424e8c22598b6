using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using Microsoft.Rest;

    /// <summary>
    /// Request to start a new cart at a location from an earlier order.
    /// </summary>
    public class CreateCartFromOrder : ICreateCartFromOrderRequest
    {
        /// <summary>
        /// Initializes a new instance of the CreateCartFromOrder class.
        /// </summary>
        public CreateCartFromOrder() {}

        /// <summary>
        /// Initializes a new instance of the CreateCartFromOrder class.
        /// </summary>
        public CreateCartFromOrder(string orderId, long locationId)
        {
            OrderId = orderId;
            LocationId = locationId;
        }

        /// <summary>
        /// Gets or sets the id of the order to dupliate.
        /// </summary>
        [JsonProperty(PropertyName = "orderId")]
        public string OrderId { get; set; }

        /// <summary>
        /// Gets or sets the id of the new location.
        /// </summary>
        [JsonProperty(PropertyName = "locationId")]
        public long LocationId { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // OrderId must not be null. LocationId is a long and cannot be null, so it needs no
            // check.
            if (OrderId == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "OrderId");
            }
        }
    }
}
