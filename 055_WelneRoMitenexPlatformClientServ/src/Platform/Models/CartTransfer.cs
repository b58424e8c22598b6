using WelneRo.Framework.Client.Services.Platform.Ordering;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Request that moves a cart to another location, with delivery details for the new store.
    /// </summary>
    public class CartTransfer : ICartTransfer
    {
        /// <summary>
        /// Setting through the interface converts the value into the platform DeliveryInfo type, so
        /// the JSON always carries the concrete model.
        /// </summary>
        IDeliveryInfo ICartTransfer.DeliveryInfo { get => DeliveryInfo; set => DeliveryInfo = DeliveryInfoMapper.ToPlatform<DeliveryInfo>(value); }

        /// <summary>
        /// Initializes a new instance of the CartTransfer class.
        /// </summary>
        public CartTransfer() { }

        /// <summary>
        /// Initializes a new instance of the CartTransfer class.
        /// </summary>
        public CartTransfer(long locationId, DeliveryInfo deliveryInfo = default(DeliveryInfo))
        {
            LocationId = locationId;
            DeliveryInfo = deliveryInfo;
        }

        /// <summary>
        /// Gets or sets the id of the new location.
        /// </summary>
        [JsonProperty(PropertyName = "locationId")]
        public long LocationId { get; set; }

        /// <summary>
        /// Gets or sets delivery information for the cart being transfered.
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
            // DeliveryInfo is optional, so its rules are checked only when it is present.
            if (DeliveryInfo != null)
            {
                DeliveryInfo.Validate();
            }
        }
    }
}
