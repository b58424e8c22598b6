using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Up-sell suggestions for a cart, in titled groups.
    /// </summary>
    public class UpSellGroups : IUpSellGroups
    {
        IList<IUpSellGroup> IUpSellGroups.Groups
        {
            get => Groups?.Cast<IUpSellGroup>().ToList();
            set => Groups = value?.Select(group => new UpSellGroup
            {
                Title = group.Title,
                Items = group.Items?.Select(UpSellGroupItem.From).ToList()
            }).ToList();
        }

        /// <summary>
        /// Copies groups given through the interface into this model; null stays null.
        /// </summary>
        internal static UpSellGroups ToPlatform(IUpSellGroups value)
        {
            if (value == null)
            {
                return null;
            }

            IUpSellGroups result = new UpSellGroups();
            result.Groups = value.Groups;
            return (UpSellGroups)result;
        }

        /// <summary>
        /// Initializes a new instance of the UpSellGroups class.
        /// </summary>
        public UpSellGroups()
        {
        }

        [JsonProperty(PropertyName = "groups")]
        public IList<UpSellGroup> Groups { get; set; }
    }
}
