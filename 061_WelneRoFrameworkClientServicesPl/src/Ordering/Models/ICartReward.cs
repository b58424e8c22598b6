/*
 * A cart reward: ID, name, description, image, value, an applied flag, available and applied
 * quantities as doubles, and an optional expiration date.
 */
using System;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ICartReward
    {
        string Id { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        double Value { get; set; }
        bool IsApplied { get; set; }
        double QuantityAvailable { get; set; }
        double QuantityApplied { get; set; }
        string Image { get; set; }
        DateTime? ExpirationDate { get; set; }
    }
}
