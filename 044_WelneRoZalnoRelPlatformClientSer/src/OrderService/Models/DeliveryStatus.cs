namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents the status of an order delivery.
    /// </summary>
    public class DeliveryStatus
    {
        /// <summary>
        /// Initializes a new instance of the DeliveryStatus class.
        /// </summary>
        public DeliveryStatus()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the DeliveryStatus class.
        /// </summary>
        public DeliveryStatus(DeliveryProgress status = default(DeliveryProgress), string driverName = default(string), string driverPhoneNumber = default(string), string deliveryServiceName = default(string))
        {
            // Status is a non-nullable enum, so a missing status reads as the enum's default
            // member.
            Status = status;
            DriverName = driverName;
            DriverPhoneNumber = driverPhoneNumber;
            DeliveryServiceName = deliveryServiceName;
        }
    
        /// <summary>
        /// Use DeliveryProgressEnumExtension for the wire text. The driver fields can be null while
        /// the status is still pending.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public DeliveryProgress Status { get; set; }
    
        /// <summary>
        /// Gets or sets the full name of the driver.
        /// </summary>
        [JsonProperty(PropertyName = "driverName")]
        public string DriverName { get; set; }
    
        /// <summary>
        /// Gets or sets the phone number of the driver.
        /// </summary>
        [JsonProperty(PropertyName = "driverPhoneNumber")]
        public string DriverPhoneNumber { get; set; }
    
        /// <summary>
        /// Gets or sets the name of the delivery service.
        /// </summary>
        [JsonProperty(PropertyName = "deliveryServiceName")]
        public string DeliveryServiceName { get; set; }
    
    }
}
