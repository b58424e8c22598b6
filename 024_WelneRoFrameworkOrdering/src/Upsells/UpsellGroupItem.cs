/*
 * An immutable upsell product, built by Json.NET through its constructor. A null product id or
 * images object throws, while a null name or description becomes an empty string.
 */
using System;
using JetBrains.Annotations;
using Newtonsoft.Json;
using static FlexiMvvm.StringExtensions;

namespace WelneRo.Framework.Ordering.Upsells
{
  [JsonObject]
  public sealed class UpsellGroupItem
  {
    [JsonConstructor]
    public UpsellGroupItem([NotNull] string productId, [CanBeNull] string name,
      [CanBeNull] string shortDescription, double cost, double? calories, int minQuantity,
      int maxQuantity, [NotNull] Images images)
    {
      // These throws propagate out of deserialization, so an item is never created without an id
      // or images.
      if (productId == null)
      {
        throw new ArgumentNullException(nameof(productId));
      }

      if (images == null)
      {
        throw new ArgumentNullException(nameof(images));
      }

      ProductId = productId;
      Name = name.SelfOrEmpty();
      ShortDescription = shortDescription.SelfOrEmpty();
      Cost = cost;
      // Calories stays nullable rather than being defaulted, so a missing value stays distinct
      // from zero.
      Calories = calories;
      MinQuantity = minQuantity;
      MaxQuantity = maxQuantity;
      Images = images;
    }

    [NotNull]
    public string ProductId { get; }

    [NotNull]
    public string Name { get; }

    [NotNull]
    public string ShortDescription { get; }

    public double Cost { get; }

    /// <summary>
    ///   <para>May be <c>null</c>, if calories information is not available for the upsell item.</para>
    /// </summary>
    public double? Calories { get; }

    public int MinQuantity { get; }

    public int MaxQuantity { get; }

    [NotNull]
    public Images Images { get; }
  }
}
