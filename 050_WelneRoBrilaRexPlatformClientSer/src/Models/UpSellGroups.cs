/*
 * Maps the up-sell reply between the platform's JSON, where the groups sit under "groups", and the
 * framework's IUpSellGroups, converting each group on write.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Up-sell suggestions for a cart, in titled groups.
    /// </summary>
    public class UpSellGroups : IUpSellGroups
    {
        IList<IUpSellGroup> IUpSellGroups.Groups
        {
            // Each read builds a new list, so changes to that list do not reach Groups. A null
            // Groups stays null.
            get => Groups?.Cast<IUpSellGroup>().ToList();
            set => Groups = value?.Select(group => group.ToPlatform()).ToList();
        }

        [JsonProperty(PropertyName = "groups")]
        public IList<UpSellGroup> Groups { get; set; }
    }
}
