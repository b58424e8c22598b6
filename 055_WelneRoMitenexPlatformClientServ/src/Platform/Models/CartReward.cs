using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using System;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Reward entry attached to a cart, as the service reports it. All fields are optional and
    /// there is no Validate method, so the reward is sent as it stands.
    /// </summary>
    public class CartReward : ICartReward
    {
        /// <summary>
        /// Initializes a new instance of the CartReward class.
        /// </summary>
        public CartReward() { }

        /// <summary>
        /// Initializes a new instance of the CartReward class.
        /// </summary>
        public CartReward(string id = default(string), string name = default(string), string description = default(string), double value = default(double), bool isApplied = default(bool), double quantityAvailable = default(double), double quantityApplied = default(double), string image = default(string), DateTime? expirationDate = default(DateTime?))
        {
            Id = id;
            Name = name;
            Description = description;
            Value = value;
            IsApplied = isApplied;
            QuantityAvailable = quantityAvailable;
            QuantityApplied = quantityApplied;
            Image = image;
            ExpirationDate = expirationDate;
        }

        /// <summary>
        /// Gets or sets the id of the reward
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the name of the reward
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description of the reward
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the value of the reward
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public double Value { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether check if this reward
        /// is applied to the cart
        /// </summary>
        [JsonProperty(PropertyName = "isApplied")]
        public bool IsApplied { get; set; }

        /// <summary>
        /// Gets or sets the quantity of this reward that is available to be
        /// applied to this cart
        /// </summary>
        [JsonProperty(PropertyName = "quantityAvailable")]
        public double QuantityAvailable { get; set; }

        /// <summary>
        /// Gets or sets the quantity of this reward that is already applied
        /// to the cart.  Can be 0 or more than 1
        /// </summary>
        [JsonProperty(PropertyName = "quantityApplied")]
        public double QuantityApplied { get; set; }

        /// <summary>
        /// Gets or sets the image associated with this reward (if any)
        /// </summary>
        [JsonProperty(PropertyName = "image")]
        public string Image { get; set; }

        /// <summary>
        /// Gets or sets the expiration date of this reward
        /// </summary>
        [JsonProperty(PropertyName = "expirationDate")]
        public DateTime? ExpirationDate { get; set; }
    }
}
