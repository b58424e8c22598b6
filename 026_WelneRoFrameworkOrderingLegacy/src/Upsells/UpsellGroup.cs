/*
 * JSON model for a titled group of upsell items. The title and items go through SelfOrEmpty, and
 * the items are copied into a list at construction.
 */
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm;
using Newtonsoft.Json;

namespace WelneRo.Framework.Ordering.Legacy.Upsells
{
    [Preserve(AllMembers = true)]
    [JsonObject]
    public sealed class UpsellGroup
    {
        [JsonConstructor]
        public UpsellGroup(string title, IEnumerable<UpsellGroupItem> items)
        {
            Title = title.SelfOrEmpty();
            Items = items.SelfOrEmpty().ToList();
        }

        public string Title { get; }

        public IReadOnlyCollection<UpsellGroupItem> Items { get; }
    }
}
