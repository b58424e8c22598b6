/*
 * Carries a reward's identity, display text, value, available and applied quantities and an
 * optional expiry. It is marked for Json.NET serialization and appears in an order's applied
 * rewards and in the rewards available at checkout.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Services.Order.Models
{
    [JsonObject]
    public class RewardModel
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public double Value { get; set; }

        public bool IsApplied { get; set; }

        public double QuantityAvailable { get; set; }

        public double QuantityApplied { get; set; }

        public string Image { get; set; }

        public DateTime? ExpirationDate { get; set; }
    }
}
