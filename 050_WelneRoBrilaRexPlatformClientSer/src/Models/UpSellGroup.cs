/*
 * Maps an up-sell group between the platform's JSON, where the items sit under "items", and the
 * framework's IUpSellGroup.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A titled group of up-sell suggestions.
    /// </summary>
    public class UpSellGroup : IUpSellGroup
    {
        IList<IUpSellGroupItem> IUpSellGroup.Items
        {
            // Cast works because every UpSellGroupItem implements IUpSellGroupItem. Each read
            // builds a new list, and a null Items stays null.
            get => Items?.Cast<IUpSellGroupItem>().ToList();
            set => Items = value?.Select(item => item.ToPlatform()).ToList();
        }

        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        [JsonProperty(PropertyName = "items")]
        public IList<UpSellGroupItem> Items { get; set; }
    }
}
