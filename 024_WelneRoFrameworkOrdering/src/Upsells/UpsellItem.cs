/*
 * Immutable upsell product, created by Newtonsoft.Json through its constructor. The constructor
 * rejects a null product id or image set, passes the name through SelfOrEmpty, and stores cost,
 * optional calories and the customizable flag as given.
 */
using System;
using FlexiMvvm;
using Newtonsoft.Json;

namespace WelneRo.Framework.Ordering.Upsells
{
    [JsonObject]
    public sealed class UpsellItem
    {
        [JsonConstructor]
        public UpsellItem(string productId, string name, double cost, double? calories, Images images, bool isCustomizable)
        {
            if (productId is null)
            {
                throw new ArgumentNullException(nameof(productId));
            }
            if (images is null)
            {
                throw new ArgumentNullException(nameof(images));
            }

            ProductId = productId;
            Name = name.SelfOrEmpty();
            Cost = cost;
            // Null calories stays distinct from zero; UpsellPickerItemViewModel branches on that
            // null when it builds its cost and calories text.
            Calories = calories;
            Images = images;
            IsCustomizable = isCustomizable;
        }

        public string ProductId { get; }

        public string Name { get; }

        public double Cost { get; }

        public double? Calories { get; }

        public Images Images { get; }

        public bool IsCustomizable { get; }
    }
}
