using System.Linq;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Contains information about delivery, either for first-party dispatching or third-party
    /// dispatching.
    /// </summary>
    public class DispatchInfo : WelneRo.Framework.Client.Services.Platform.Ordering.Models.IDispatchInfo
    {
        /// <summary>Address to receive the order when delivery, `null` otherwise.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "deliveryAddress")]
        public DeliveryAddress DeliveryAddress { get; set; }
        /// <summary>Address to receive the order when delivery, `null` otherwise.</summary>
        WelneRo.Framework.Client.Services.Platform.Ordering.Models.IDeliveryAddress WelneRo.Framework.Client.Services.Platform.Ordering.Models.IDispatchInfo.DeliveryAddress
        {
            get { return this.DeliveryAddress; }
            // The interface setter converts to the concrete DeliveryAddress so the Validate
            // cascade below can call its Validate method.
            set { this.DeliveryAddress = WelneRo.Framework.Client.Services.Platform.Ordering.Models.DeliveryAddressMapper.ToPlatform<DeliveryAddress>(value); }
        }

        /// <summary>
        /// Initializes a new instance of the DispatchInfo class.
        /// </summary>
        public DispatchInfo() { }

        /// <summary>
        /// Initializes a new instance of the DispatchInfo class.
        /// </summary>
        /// <param name="deliveryAddress">
        /// Address to receive the order when delivery, `null` otherwise.
        /// </param>
        public DispatchInfo(DeliveryAddress deliveryAddress)
        {
            this.DeliveryAddress = deliveryAddress;
        }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A dispatch without an address is invalid even though the constructor and setter
            // accept null, so callers must run Validate before sending.
            if (DeliveryAddress == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "DeliveryAddress");
            }
            if (DeliveryAddress != null)
            {
                // Validation cascades into the address, so any rule DeliveryAddress enforces also
                // fails the whole dispatch.
                DeliveryAddress.Validate();
            }
        }
    }
}
