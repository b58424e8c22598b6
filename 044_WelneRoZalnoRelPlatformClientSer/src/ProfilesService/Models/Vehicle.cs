using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
    /// <summary>
    /// A user's vehicle described by make, model and color.
    /// </summary>
    public class Vehicle
    {
        /// <summary>
        /// Parameterless constructor for JSON deserialization.
        /// </summary>
        public Vehicle()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Vehicle"/> class.
        /// </summary>
        /// <param name="make">The make.</param>
        /// <param name="model">The model.</param>
        /// <param name="color">The color.</param>
        public Vehicle(string make, 
                       string model, 
                       string color)
        {
            Make = make;
            Model = model;
            Color = color;
        }

        /// <summary>
        /// Gets or sets the make.
        /// </summary>
        [JsonProperty(PropertyName = "make")]
        public string Make { get; set; }
        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }
        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        [JsonProperty(PropertyName = "color")]
        public string Color { get; set; }
    }
}
