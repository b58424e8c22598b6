/*
 * Converts platform cart rewards into framework OrderReward objects, either one at a time or as a
 * whole list, copying ids, values, quantities, image and expiry.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class RewardMapper
    {
        public static OrderReward ToFramework(this ICartReward model)
        {
            if (model is null)
            {
                return null;
            }

            // The platform Description is stored as TermsAndConditions, and a null reward maps to
            // null.
            var reward = new OrderReward
            {
                Id = model.Id,
                Name = model.Name,
                TermsAndConditions = model.Description,
                Value = model.Value,
                IsApplied = model.IsApplied,
                QuantityAvailable = model.QuantityAvailable,
                QuantityApplied = model.QuantityApplied,
                Image = model.Image,
                ExpirationDate = model.ExpirationDate
            };

            return reward;
        }

        public static IReadOnlyCollection<OrderReward> ToDomain(this IList<ICartReward> rewards)
        {
            // A null list yields an empty list, while null elements inside a list become null
            // entries.
            if (rewards is null)
            {
                return new List<OrderReward>();
            }

            return rewards.Select(r => r.ToFramework())
                          .ToList();
        }
    }
}
