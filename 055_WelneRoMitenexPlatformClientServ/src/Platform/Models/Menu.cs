using Newtonsoft.Json;
using System.Collections.Generic;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A menu: its items in display order.
    /// </summary>
    public class Menu
    {
        /// <summary>
        /// Initializes a new instance of the Menu class.
        /// </summary>
        public Menu()
        {
        }

        [JsonProperty(PropertyName = "items")]
        public IList<MenuItem> Items { get; set; }
    }
}
