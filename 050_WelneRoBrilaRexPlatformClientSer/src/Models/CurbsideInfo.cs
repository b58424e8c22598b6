using WelneRo.Framework.Client.Services.Platform.Ordering;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// The set of values provided for curbside pickup.
    /// </summary>
    public class CurbsideInfo : ICurbsideInfo
    {
        /// <summary>
        /// Converts the framework car into the platform CartCar when it is set through the
        /// interface.
        /// </summary>
        ICartCar ICurbsideInfo.Car
        {
            get => Car;
            set => Car = CartCarMapper.ToPlatform<CartCar>(value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurbsideInfo" /> class.
        /// </summary>
        public CurbsideInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurbsideInfo" /> class.
        /// </summary>
        /// <param name="car">The car used for pickup.</param>
        public CurbsideInfo(CartCar car)
        {
            // The car is required by this constructor, but null is not rejected.
            Car = car;
        }

        /// <summary>
        /// The car used for pickup.
        /// </summary>
        [JsonProperty(PropertyName = "car")]
        public CartCar Car { get; set; }

        /// <summary>
        /// Curbside pickup needs the car it is for.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">Thrown when the car is missing.</exception>
        public virtual void Validate()
        {
            if (Car == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "Car");
            }
        }
    }
}
