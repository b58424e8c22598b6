using Newtonsoft.Json;
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    /// <summary>
    /// A titled set of suggested products offered alongside an order.
    /// </summary>
    public class UpsellGroup
    {
        /// <summary>
        /// Initializes a new instance of the UpsellGroup class.
        /// </summary>
        public UpsellGroup()
        {
        }

        /// <summary>
        /// Initializes a new instance of the UpsellGroup class.
        /// </summary>
        public UpsellGroup(string title = default(string), IList<UpsellGroupItem> items = default(IList<UpsellGroupItem>))
        {
            Title = title;
            // May be null when not supplied; callers should not assume an empty list.
            Items = items;
        }

        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        [JsonProperty(PropertyName = "items")]
        public IList<UpsellGroupItem> Items { get; set; }
    }
}
