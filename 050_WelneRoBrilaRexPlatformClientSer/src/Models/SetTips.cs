using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Request body carrying the tip to set on an order.
    /// </summary>
    public class SetTips : WelneRo.Framework.Client.Services.Platform.Ordering.Models.ISetTips
    {
        /// <summary>
        /// Initializes a new instance of the SetTips class.
        /// </summary>
        public SetTips()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetTips class.
        /// </summary>
        public SetTips(double amount = default(double))
        {
            // Plain number; whether it means dollars or percent is not stated here.
            Amount = amount;
        }

        [JsonProperty(PropertyName = "amount")]
        public double Amount { get; set; }
    }
}
