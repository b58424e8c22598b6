/*
 * An immutable upsell group with a title, deserialized by Json.NET through its constructor, where
 * a null title or item list becomes an empty value.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Newtonsoft.Json;
using static FlexiMvvm.EnumerableExtensions;
using static FlexiMvvm.StringExtensions;

namespace WelneRo.Framework.Ordering.Upsells
{
  [JsonObject]
  public sealed class UpsellGroup
  {
    [JsonConstructor]
    public UpsellGroup([CanBeNull] string title, [CanBeNull] IEnumerable<UpsellGroupItem> items)
    {
      Title = title.SelfOrEmpty();
      // ToList copies the items into a new list, so later changes to the source sequence don't
      // appear in Items.
      Items = items.SelfOrEmpty().ToList();
    }

    [NotNull]
    public string Title { get; }

    [NotNull]
    public IReadOnlyCollection<UpsellGroupItem> Items { get; }
  }
}
