using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// The tip amount to set on a cart.
    /// </summary>
    public class SetTips : ISetTips
    {
        /// <summary>
        /// Initializes a new instance of the SetTips class.
        /// </summary>
        public SetTips()
        {
        }

        [JsonProperty(PropertyName = "amount")]
        public double Amount { get; set; }
    }
}
