using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    /// <summary>
    /// Request body choosing how the order reaches the customer.
    /// </summary>
    public class SetDeliveryMode
    {
        /// <summary>
        /// Initializes a new instance of the SetDeliveryMode class.
        /// </summary>
        public SetDeliveryMode()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetDeliveryMode class.
        /// </summary>
        public SetDeliveryMode(DeliveryMode deliveryMode = Models.DeliveryMode.PickUp)
        {
            // When no argument is passed, this is PickUp; the parameterless constructor instead
            // leaves the enum's default member.
            DeliveryMode = deliveryMode;
        }

        [JsonProperty(PropertyName = "deliveryMode")]
        public DeliveryMode DeliveryMode { get; set; }
    }
}
