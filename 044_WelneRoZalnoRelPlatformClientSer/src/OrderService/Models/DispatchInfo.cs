namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents delivery specific information.
    /// </summary>
    public class DispatchInfo
    {
        /// <summary>
        /// Initializes a new instance of the DispatchInfo class.
        /// </summary>
        public DispatchInfo()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the DispatchInfo class.
        /// </summary>
        public DispatchInfo(DeliveryAddress deliveryAddress)
        {
            // Stored as given. This class does not validate the address, and the address's
            // required fields are not checked here.
            DeliveryAddress = deliveryAddress;
        }
    
        [JsonProperty(PropertyName = "deliveryAddress")]
        public DeliveryAddress DeliveryAddress { get; set; }
    
    }
}
