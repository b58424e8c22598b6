/*
 * Carries one reward as read from or sent to the service, with each property bound to a camelCase
 * JSON name; it only holds data and has no validation.
 */
using Newtonsoft.Json;
using System;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    public class Reward
    {
        /// <summary>
        /// Initializes a new instance of the Reward class.
        /// </summary>
        public Reward()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Reward class.
        /// </summary>
        public Reward(string id = default(string), string name = default(string), string termsAndConditions = default(string), double value = default(double), bool isApplied = default(bool), double quantityAvailable = default(double), double quantityApplied = default(double), string image = default(string), DateTime? expirationDate = default(DateTime?), string displayEndDate = default(string))
        {
            // new Reward() binds to the parameterless constructor rather than this one, because C#
            // prefers a candidate that leaves no optional argument unfilled. Either way, unset
            // members keep their defaults: null strings, 0, false and a null date.
            Id = id;
            Name = name;
            TermsAndConditions = termsAndConditions;
            Value = value;
            IsApplied = isApplied;
            QuantityAvailable = quantityAvailable;
            QuantityApplied = quantityApplied;
            Image = image;
            ExpirationDate = expirationDate;
            DisplayEndDate = displayEndDate;
        }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "termsAndConditions")]
        public string TermsAndConditions { get; set; }

        [JsonProperty(PropertyName = "value")]
        public double Value { get; set; }

        [JsonProperty(PropertyName = "isApplied")]
        public bool IsApplied { get; set; }

        /// <summary>
        /// Both quantities are doubles, so fractional amounts such as 0.5 survive the JSON round
        /// trip.
        /// </summary>
        [JsonProperty(PropertyName = "quantityAvailable")]
        public double QuantityAvailable { get; set; }

        [JsonProperty(PropertyName = "quantityApplied")]
        public double QuantityApplied { get; set; }

        [JsonProperty(PropertyName = "image")]
        public string Image { get; set; }

        /// <summary>
        /// Nullable, so an absent or null expirationDate stays null. DisplayEndDate below is a
        /// plain string and is not parsed as a date.
        /// </summary>
        [JsonProperty(PropertyName = "expirationDate")]
        public DateTime? ExpirationDate { get; set; }

        [JsonProperty(PropertyName = "displayEndDate")]
        public string DisplayEndDate { get; set; }
    }
}
