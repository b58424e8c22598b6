/*
 * Immutable upsell state for an order, deserialized through its constructor: whether upselling is
 * enabled, whether the order was upsold, and its groups. A null group list becomes an empty one.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Newtonsoft.Json;
using static FlexiMvvm.EnumerableExtensions;

namespace WelneRo.Framework.Ordering.Upsells
{
  [JsonObject]
  public sealed class UpsellInfo
  {
    [JsonConstructor]
    public UpsellInfo(bool isUpsellEnabled, bool wasUpsold,
      [CanBeNull] IEnumerable<UpsellGroup> upsellGroups)
    {
      IsUpsellEnabled = isUpsellEnabled;
      WasUpsold = wasUpsold;
      // ToList copies the groups, detaching UpsellGroups from the caller's sequence.
      UpsellGroups = upsellGroups.SelfOrEmpty().ToList();
    }

    public bool IsUpsellEnabled { get; }

    public bool WasUpsold { get; }

    [NotNull]
    public IReadOnlyCollection<UpsellGroup> UpsellGroups { get; }
  }
}
