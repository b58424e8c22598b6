using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    /// <summary>
    /// Car details given for an order; make, model and colour are all required constructor
    /// arguments.
    /// </summary>
    public class Vehicle
    {
        /// <summary>
        /// Initializes a new instance of the Vehicle class.
        /// </summary>
        public Vehicle()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Vehicle class.
        /// </summary>
        public Vehicle(string make, string model, string color)
        {
            // Values are stored as given, with no check for null or empty text.
            Make = make;
            Model = model;
            Color = color;
        }

        [JsonProperty(PropertyName = "make")]
        public string Make { get; set; }

        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        [JsonProperty(PropertyName = "color")]
        public string Color { get; set; }
    }
}
