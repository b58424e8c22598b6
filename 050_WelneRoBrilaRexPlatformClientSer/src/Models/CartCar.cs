using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{

    /// <summary>
    /// This has the same shape and JSON names as Car, but it implements the ordering interface
    /// ICartCar.
    /// </summary>
    public class CartCar : ICartCar
    {
        /// <summary>
        /// Initializes a new instance of the CartCar class.
        /// </summary>
        public CartCar() { }

        /// <summary>
        /// Initializes a new instance of the CartCar class.
        /// </summary>
        public CartCar(string make, string model, string color)
        {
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
