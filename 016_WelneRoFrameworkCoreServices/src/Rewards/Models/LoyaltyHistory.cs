/*
 * Wraps the collection of loyalty events returned as history.
 */
using System.Collections.Generic;
namespace WelneRo.Framework.Core.Services.Rewards.Models
{
    public class LoyaltyHistory
    {       
        public IReadOnlyCollection<LoyaltyEvent> LoyaltyEvents { get; set; }
    }
}
