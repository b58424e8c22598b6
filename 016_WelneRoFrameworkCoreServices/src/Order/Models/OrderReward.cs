/*
 * A reward that can be applied to an order. It holds its value, whether it is applied, the
 * quantities available and applied, and an expiration date that stays null when none is set.
 */
using System;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class OrderReward
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string TermsAndConditions { get; set; }
        public double Value { get; set; }
        public bool IsApplied { get; set; }
        public double QuantityAvailable { get; set; }
        public double QuantityApplied { get; set; }
        public string Image { get; set; }
        public DateTime? ExpirationDate { get; set; }
    }
}
