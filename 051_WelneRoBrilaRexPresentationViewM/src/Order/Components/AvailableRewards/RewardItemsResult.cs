/*
 * Carries a collection of order rewards together with a flag that marks the request as cancelled.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using System.Collections.Generic;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Order.Components.AvailableRewards
{
    public class RewardItemsResult
    {
        public bool IsCancelled { get; set; }

        public IReadOnlyCollection<OrderReward> Rewards { get; set; }
    }
}
