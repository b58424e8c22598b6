using System.Diagnostics.CodeAnalysis;
using WelneRo.Framework.Client.Services.Platform.Ordering;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Details for creating a new cart representing an order on the POS. 
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class CreateCart : ICreateCartRequest
    {
        /// <summary>
        /// LocationId is an alias for RestaurantId; both read and write the same stored value, and
        /// only "restaurantId" is serialized.
        /// </summary>
        public long LocationId
        { 
            get => RestaurantId;
            set => RestaurantId = value;
        }

        IDeliveryInfo ICreateCartRequest.DeliveryInfo
        {
            get => DeliveryInfo;
            // The framework delivery info is mapped into the platform type before it is stored.
            set => DeliveryInfo = DeliveryInfoMapper.ToPlatform<DeliveryInfo>(value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateCart" /> class.
        /// </summary>
        public CreateCart()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateCart" /> class.
        /// </summary>
        /// <param name="restaurantId">The restaurant identifier.</param>
        /// <param name="deliveryInfo">The delivery information.</param>
        public CreateCart(long restaurantId, DeliveryInfo deliveryInfo = null)
        {
            // DeliveryInfo may be null when no delivery details are given.
            RestaurantId = restaurantId;
            DeliveryInfo = deliveryInfo;
        }

        /// <summary>
        /// The restaurant identifier.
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
