using Newtonsoft.Json;
using System.Collections.Generic;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Up-sell items chosen by the user to add to a cart.
    /// </summary>
    public class AddUpSells
    {
        /// <summary>
        /// Initializes a new instance of the AddUpSells class.
        /// </summary>
        public AddUpSells()
        {
        }

        [JsonProperty(PropertyName = "items")]
        public IList<AddUpSellItem> Items { get; set; }
    }
}
