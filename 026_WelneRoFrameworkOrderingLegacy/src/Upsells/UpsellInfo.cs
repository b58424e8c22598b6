/*
 * JSON model holding the IsUpsellEnabled and WasUpsold flags together with the upsell groups. The
 * groups go through SelfOrEmpty and are copied into a list at construction.
 */
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm;
using Newtonsoft.Json;

namespace WelneRo.Framework.Ordering.Legacy.Upsells
{
    [Preserve(AllMembers = true)]
    [JsonObject]
    public sealed class UpsellInfo
    {
        [JsonConstructor]
        public UpsellInfo(bool isUpsellEnabled, bool wasUpsold, IEnumerable<UpsellGroup> upsellGroups)
        {
            IsUpsellEnabled = isUpsellEnabled;
            WasUpsold = wasUpsold;
            UpsellGroups = upsellGroups.SelfOrEmpty().ToList();
        }

        public bool IsUpsellEnabled { get; }

        public bool WasUpsold { get; }

        public IReadOnlyCollection<UpsellGroup> UpsellGroups { get; }
    }
}
