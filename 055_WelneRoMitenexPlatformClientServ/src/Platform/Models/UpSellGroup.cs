using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A titled group of up-sell suggestions.
    /// </summary>
    public class UpSellGroup : IUpSellGroup
    {
        IList<IUpSellGroupItem> IUpSellGroup.Items
        {
            get => Items?.Cast<IUpSellGroupItem>().ToList();
            set => Items = value?.Select(UpSellGroupItem.From).ToList();
        }

        /// <summary>
        /// Initializes a new instance of the UpSellGroup class.
        /// </summary>
        public UpSellGroup()
        {
        }

        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        [JsonProperty(PropertyName = "items")]
        public IList<UpSellGroupItem> Items { get; set; }
    }
}
