using WelneRo.Framework.Client.Services.Platform.Ordering;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using Microsoft.Rest;

    /// <summary>
    /// Curbside pickup details. The car is required.
    /// </summary>
    public class CurbsideInfo : ICurbsideInfo
    {
        /// <summary>
        /// A car set through the interface is mapped into the platform CartCar type.
        /// </summary>
        ICartCar ICurbsideInfo.Car { get => Car; set => Car = CartCarMapper.ToPlatform<CartCar>(value); }
        /// <summary>
        /// Initializes a new instance of the CurbsideInfo class.
        /// </summary>
        public CurbsideInfo() { }

        /// <summary>
        /// Initializes a new instance of the CurbsideInfo class.
        /// </summary>
        public CurbsideInfo(CartCar car)
        {
            Car = car;
        }

        /// <summary>
        /// Gets or sets vehicle details.
        /// </summary>
        [JsonProperty(PropertyName = "car")]
        public CartCar Car { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A missing car fails validation before the car's own rules are checked.
            if (Car == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "Car");
            }
            if (Car != null)
            {
                Car.Validate();
            }
        }
    }
}
