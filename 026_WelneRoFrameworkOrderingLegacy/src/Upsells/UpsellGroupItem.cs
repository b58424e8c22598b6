/*
 * JSON model for one offerable product in an upsell group: its id, text, cost, optional calories,
 * quantity limits and images.
 */
using System;
using FlexiMvvm;
using Newtonsoft.Json;

namespace WelneRo.Framework.Ordering.Legacy.Upsells
{
    [Preserve(AllMembers = true)]
    [JsonObject]
    public sealed class UpsellGroupItem
    {
        [JsonConstructor]
        public UpsellGroupItem(
            string productId,
            string name,
            string shortDescription,
            double cost,
            double? calories,
            int minQuantity,
            int maxQuantity,
            Images images)
        {
            // ProductId and Images are required because the picker matches selections by ProductId
            // and reads Images.ThumbnailUrl for each row. The name and description fall back
            // through SelfOrEmpty.
            if (productId == null) throw new ArgumentNullException(nameof(productId));
            if (images == null) throw new ArgumentNullException(nameof(images));
            ProductId = productId;
            Name = name.SelfOrEmpty();
            ShortDescription = shortDescription.SelfOrEmpty();
            Cost = cost;
            // Calories is nullable and passed on as given; cost and the quantity bounds are stored
            // without checks.
            Calories = calories;
            MinQuantity = minQuantity;
            MaxQuantity = maxQuantity;
            Images = images;
        }

        public string ProductId { get; }

        public string Name { get; }

        public string ShortDescription {get;}

        public double Cost { get; }

        public double? Calories { get; }

        public int MinQuantity { get; }

        public int MaxQuantity { get; }

        public Images Images { get; }
    }
}
