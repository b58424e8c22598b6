using WelneRo.Framework.Client.Services.Platform.Ordering;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using Microsoft.Rest;

    /// <summary>
    /// Request to open a cart at a location, with optional delivery details.
    /// </summary>
    public class CreateCart : ICreateCartRequest
    {
        /// <summary>
        /// The interface setter maps the value into the platform DeliveryInfo type.
        /// </summary>
        IDeliveryInfo ICreateCartRequest.DeliveryInfo { get => DeliveryInfo; set => DeliveryInfo = DeliveryInfoMapper.ToPlatform<DeliveryInfo>(value); }

        /// <summary>
        /// Initializes a new instance of the CreateCart class.
        /// </summary>
        public CreateCart() {}

        /// <summary>
        /// Initializes a new instance of the CreateCart class.
        /// </summary>
        public CreateCart(long locationId, DeliveryInfo deliveryInfo = default(DeliveryInfo))
        {
            // LocationId is not checked, so a 0 from the default constructor is sent as it is.
            LocationId = locationId;
            DeliveryInfo = deliveryInfo;
        }

        /// <summary>
        /// Gets or sets the id of the location where the cart should be assigned.
        /// </summary>
        [JsonProperty(PropertyName = "locationId")]
        public long LocationId { get; set; }

        /// <summary>
        /// Gets or sets (optional) delivery mode and delivery info (address etc.)
        /// for the cart.
        /// </summary>
        [JsonProperty(PropertyName = "deliveryInfo")]
        public DeliveryInfo DeliveryInfo { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (DeliveryInfo != null)
            {
                DeliveryInfo.Validate();
            }
        }
    }
}
