using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Curbside.Models;
namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{

    /// <summary>
    /// Make, model and color for curbside pickup, exposed through ICar. The JSON names are
    /// lowercase to match the wire format.
    /// </summary>
    public class Car : ICar
    {
        /// <summary>
        /// Initializes a new instance of the Car class.
        /// </summary>
        public Car() { }

        /// <summary>
        /// Initializes a new instance of the Car class.
        /// </summary>
        public Car(string make, string model, string color)
        {
            // The values are stored as given, and no field is required.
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
