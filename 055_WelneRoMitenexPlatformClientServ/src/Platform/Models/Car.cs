using JsonPropertyAttribute = Newtonsoft.Json.JsonPropertyAttribute;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Defines car automobile for curbside
    /// </summary>
    public class Car : WelneRo.Framework.Client.Services.Platform.Curbside.Models.ICar
    {
        /// <summary>
        /// Initializes a new instance of the Car class.
        /// </summary>
        public Car()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Car class.
        /// </summary>
        public Car(string make, string model, string color)
        {
            // The constructor does not check its arguments; nulls are only caught when Validate
            // runs.
            Make = make;
            Model = model;
            Color = color;
        }

        /// <summary>
        /// Gets or sets car make such as Ford or Toyota or Porsche
        /// </summary>
        [JsonProperty(PropertyName = "make")]
        public string Make { get; set; }

        /// <summary>
        /// Gets or sets car model such as Tacoma or TDI or Boxster
        /// </summary>
        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        /// <summary>
        /// Gets or sets car color as Red, Blue or Gray
        /// </summary>
        [JsonProperty(PropertyName = "color")]
        public string Color { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Checks run in order and stop at the first null field. Empty strings are accepted.
            if (Make == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Make");
            }
            if (Model == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Model");
            }
            if (Color == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Color");
            }
        }
    }
}
