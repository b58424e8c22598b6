using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Client.Services.Platform.Ordering;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Request body for moving a cart. LocationId has no JsonProperty attribute and is separate
    /// from RestaurantId, so setting one does not change the other.
    /// </summary>
    public class CartTransfer : ICartTransfer
    {
        /// <summary>
        /// The LocationId
        /// </summary>
        public long LocationId { get; set; }

        /// <summary>
        /// The getter returns the stored platform object, while the setter maps the framework value
        /// into the platform type.
        /// </summary>
        IDeliveryInfo ICartTransfer.DeliveryInfo
        {
            get => DeliveryInfo;
            set => DeliveryInfo = DeliveryInfoMapper.ToPlatform<DeliveryInfo>(value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CartTransfer" /> class.
        /// </summary>
        public CartTransfer()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CartTransfer" /> class.
        /// </summary>
        public CartTransfer(long restaurantId, DeliveryInfo deliveryInfo = null)
        {
            // restaurantId is required here, unlike in the parameterless constructor, which leaves
            // it at 0.
            RestaurantId = restaurantId;
            DeliveryInfo = deliveryInfo;
        }

        /// <summary>
        /// The RestaurantId
        /// </summary>
        [JsonProperty(PropertyName = "restaurantId")]
        public long RestaurantId { get; set; }

        /// <summary>
        /// The delivery information.
        /// </summary>
        [JsonProperty(PropertyName = "deliveryInfo")]
        public DeliveryInfo DeliveryInfo { get; set; }
    }
}
