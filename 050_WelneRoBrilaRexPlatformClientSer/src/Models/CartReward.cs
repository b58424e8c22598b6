using System;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Represents a reward issued from an order.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class CartReward : ICartReward
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CartReward" /> class.
        /// </summary>
        public CartReward()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CartReward" /> class.
        /// </summary>
        public CartReward(string id = null, string name = null, string description = null, double value = 0.0, bool isApplied = false, double quantityAvailable = 0.0, double quantityApplied = 0.0, string image = null, DateTime? expirationDate = null)
        {
            // QuantityAvailable and QuantityApplied are doubles, so fractional quantities survive
            // serialization unchanged.
            Id = id;
            Name = name;
            Description = description;
            Value = value;
            IsApplied = isApplied;
            QuantityAvailable = quantityAvailable;
            QuantityApplied = quantityApplied;
            Image = image;
            // A null ExpirationDate is kept as null rather than a default date, so callers must
            // handle a reward without an expiry.
            ExpirationDate = expirationDate;
        }

        /// <summary>
        /// The reward identifier.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// The reward name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// The reward description.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// The reward value.
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public double Value { get; set; }

        /// <summary>
        /// Whether the reward is applied to the cart.
        /// </summary>
        [JsonProperty(PropertyName = "isApplied")]
        public bool IsApplied { get; set; }

        /// <summary>
        /// The quantity available.
        /// </summary>
        [JsonProperty(PropertyName = "quantityAvailable")]
        public double QuantityAvailable { get; set; }

        /// <summary>
        /// The quantity applied.
        /// </summary>
        [JsonProperty(PropertyName = "quantityApplied")]
        public double QuantityApplied { get; set; }

        /// <summary>
        /// The reward image.
        /// </summary>
        [JsonProperty(PropertyName = "image")]
        public string Image { get; set; }

        /// <summary>
        /// The expiration date of the reward.
        /// </summary>
        [JsonProperty(PropertyName = "expirationDate")]
        public DateTime? ExpirationDate { get; set; }
    }
}
